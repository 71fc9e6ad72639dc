// Handler of the Toolbox, ToolboxGroup and ToolboxItem events.
namespace Smideo
{
    public delegate void ToolboxEventHandler(object sender, ToolboxEventArgs e);
}
