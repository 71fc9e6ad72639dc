using System.Windows.Forms;
using RegLib;

using Smideo.Helpers;
using Smideo.MediaFiles;
using Smideo.VideoFileSystem;
using System.Drawing.Drawing2D;
using AbSettingsKeeper.Controls;
using JsonFx.Json;
using AbCommons;
using Smideo.TextToSpeech;
using Smideo.Structs;
using Smideo.Enums;
using Smideo.VideoEffects;
using Smideo.Helper;
using SmideoCompany;
using Smideo.Forms;
using Smideo.Forms.PlayStyles;
using Smideo.Resources;
using AbCommons.GenericResult;
using AbSettingsKeeper;
using ProjectContentStorage;
using System.Drawing.Imaging;

namespace Smideo.Forms
{
    public partial class FormProject : Form
    {
        /// <summary>
        /// Delegate taking one MediaFileInfo, the signature needed to pass such a call through
        /// Control.Invoke onto the UI thread.
        /// </summary>
        private delegate void MediaFileInfoDelegate(MediaFileInfo mf);
    }
}
