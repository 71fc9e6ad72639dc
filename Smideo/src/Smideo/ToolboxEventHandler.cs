namespace Smideo
{
    /// <summary>
    /// Handler of the Toolbox, ToolboxGroup and ToolboxItem events.
    /// </summary>
    public delegate void ToolboxEventHandler(object sender, ToolboxEventArgs e);
}
