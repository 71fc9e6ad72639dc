/*
 * Declares a delegate on the project form that takes one MediaFileInfo and returns nothing.
 */
using System.Windows.Forms;

using Smideo.Helpers;
using System.Drawing.Drawing2D;
using AbCommons;
using Smideo.Helper;
using Smideo.Forms;
using AbSettingsKeeper;
using System.Drawing.Imaging;

namespace Smideo.Forms
{
    public partial class FormProject : Form
    {
        private delegate void MediaFileInfoDelegate(MediaFileInfo mf);
    }
}
