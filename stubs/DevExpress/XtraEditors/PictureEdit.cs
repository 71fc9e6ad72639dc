// Stand-in for DevExpress.XtraEditors.PictureEdit: a picture box that shows its EditValue (an Image)
// zoomed to fit.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit m_properties = new RepositoryItemPictureEdit();

        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            m_properties.Changed += delegate { ApplyProperties(); };
            ApplyProperties();
        }

        public RepositoryItemPictureEdit Properties
        {
            get { return m_properties; }
        }

        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }

        private void ApplyProperties()
        {
            if (m_properties.Appearance.Options.UseBackColor)
            {
                BackColor = m_properties.Appearance.BackColor;
            }
            BorderStyle = m_properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
        }
    }
}
