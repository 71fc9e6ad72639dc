/*
 * Keeps the program's fixed values in one internal class that has no instance state: const strings
 * used as settings keys and states, a set of image indices, and static fields holding the default
 * title and subtitle text attributes. The const members are compile-time values. The default text
 * attributes are ordinary static fields, so any code in the assembly can reassign them at run
 * time, and every later reader then sees the new value.
 */
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;
using AbFlexTrans;
using DevExpress.XtraEditors;

namespace Smideo
{
    class Constants
    {

        /// Encryption stuff 
        ///
        #region encryption
        public const string BuildKey = "build";
        public const string a1 = "\u00100]Ú\"\u00ADå¬•—\u0090ì\u0012‘LöÚÎÈ²uVúðí>•±ÜXi\u009D\u0016Óêò\tZ\u001FA";
        public const string a2 = "qtRi\u001Dç( {ÿ\u0010ib\u0007gÖõ\u0019[ÉÚý>¦";
        #endregion

        #region default text attributes
        /// <summary>
        /// These defaults are mutable static fields, not constants, so a read returns whatever was
        /// last assigned; the title starts as 12-point bold Times and the subtitle as 10-point
        /// regular Microsoft Sans Serif.
        /// </summary>
        public static int DefaultTitleTextSize = 12;
        public static string DefaultTitleTextFont = "Times";
        public static bool DefaultTitleTextBold = true;
        public static bool DefaultTextPositioningStrong = false;

        public static bool DefaultSubTitleTextBold = false;
        public static string DefaultSubTitleTextFont = "Microsoft Sans Serif";
        public static int DefaultSubTitleTextSize = 10;

        /// <summary>
        /// Both positioning defaults are held as the plain string "random" rather than as an enum
        /// value.
        /// </summary>
        public static string DefaultTextPositionHor = "random";
        public static string DefaultTextPositioningVert = "random";

        public static bool DefaultUseAudio = false;


        #endregion

        public const string ay = "\u00180Ä³tw0¿4\u0016MhÄ\u00ADéø\u000F}Û‘Ð.½\u0010–\u008D!Ïûµ0ê‡ßSs\u0003ÿæýÝ\u008FlC%ê\u001B-»\u007F¦àu›ÕÀ@a@Ù\u00139=âO\u0018\u007F±Ò\u001F\u000B\u0014(Úúg$3›âÛfB,v+ôNA[’Ü&Ó\u00A0mk/\u0090\u0001‡m×î";
        public const string appsalt = "e";
        #region KEYS 
        //for settings keeper
        public const string Ytpw = "key_ytpw";
        /// <summary>
        /// Being const, each key text is copied into the code that uses it, so two fields with the
        /// same text would address the same setting.
        /// </summary>
        public const string UserNameYoutube = "key_youtube_username";
        public const string KeyVideoLibraryPath = "key_smideo_video_library_path";
        public const string KeyPictureLibraryPath = "key_smideo_pictures_library_path";
        public const string KeyAudioLibraryPath = "key_smideo_audio_library_path";

        public const string Playing = "Play";
        public const string Stopped = "Stop";

        public const string KeyBoolShowFirstWizardPage = "key_show_first_wizard_page";

        public const string KeyVideoFolder = "key_smideo_video_folder";
        public const string KeyScreencastFolder = "key_smideo_screencasts_folder";
        public const string KeyYoutubeFolder = "key_smideo_youtube_folder";
        public const string KeyAudioFolder = "key_smideo_audio_folder";
        public const string KeyRecordingsFolder = "key_smideo_recording_folder";
        public const string KeyPictureFolder = "key_smideo_picture_folder";
        public const string KeyScreenshotFolder = "key_smideo_screenshot_folder";

        public const string KeyProjectPath = "key_project_path";
        
        public const string KeyLibraryPath = "key_library_path";

        public const string KeyYouTubeCategory = "key_YouTube";
        public const string KeyScreencastCategory = "key_Screencast";
        public const string KeyAudioRecordingCategory = "key_Recording";

        /// <summary>
        /// The ten indices run from 0 to 9 with no gaps or repeats.
        /// </summary>
        public const int PictureIndexVideoFolder = 0;
        public const int PictureIndexVideo = 1;
        public const int PictureIndexPictureFolder = 2;
        public const int PictureIndexPicture = 3;
        public const int PictureIndexAudioFolder = 4;
        public const int PictureIndexAudio = 5;
        public const int PictureIndexTick = 6;
        public const int PictureIndexX = 7;
        public const int PictureIndexArrowRight = 8;
        public const int PictureIndexArrowLeft = 9;

        #endregion
    }
}
