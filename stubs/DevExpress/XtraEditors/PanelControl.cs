// Stand-in for DevExpress.XtraEditors.PanelControl: a panel the designer may treat as ISupportInitialize.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
