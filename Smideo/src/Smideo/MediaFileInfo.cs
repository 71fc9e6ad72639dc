using System;
using System.IO;
using System.Windows.Forms;
using Smideo.Content;
using Smideo.Helpers;
using Smideo.Properties;

namespace Smideo
{
    /// <summary>
    /// The names build tree-node keys, for example the root key "Picture".
    /// </summary>
    public enum MediaType
    {
        NotSupported,
        Video,
        Picture,
        Audio
    }

    /// <summary>
    /// How far a library file has got on its way into the project.
    /// </summary>
    public enum MediaFileState
    {
        LibraryPath,
        LibraryPathAdded,
        ContentFileAdded,
        ContentFileAddedAndChunked
    }

    /// <summary>
    /// A media file of the content library: its type, category, tree nodes and processing state.
    /// Two objects for the same path are different media files; Equals is object identity.
    /// </summary>
    public class MediaFileInfo
    {
        /// <summary>
        /// Image index of the file's node in the library tree; its category node uses the index
        /// before it.
        /// </summary>
        public int pictureIndexOriginal;

        private DexterLib.MediaDet m_MediaDetector;

        public MediaFileInfo(string path)
            : this(path, null)
        {
        }

        /// <summary>
        /// The type comes from the file extension. A missing file throws FileNotFoundException.
        /// </summary>
        public MediaFileInfo(string path, string category)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The media file does not exist: " + path, path);
            }
            Path = path;
            Category = category;
            State = MediaFileState.LibraryPath;
            ChunkSizeInSeconds = Globals.DefaultChunkSize;
            MediaType = GetMediaTypeFromExtension(path);
            IsInContentLibraryFolder = IsInLibraryFolder(path);
            Localize();
        }

        public string Path { get; set; }

        public string Category { get; set; }

        public MediaType MediaType { get; set; }

        public MediaFileState State { get; set; }

        public ContentFile ContentFile { get; set; }

        public FileInfo FileInfo
        {
            get { return new FileInfo(Path); }
        }

        public int PictureIndexOriginal
        {
            get { return pictureIndexOriginal; }
        }

        public string MediaTypeLocalizedString { get; set; }

        public bool IsInContentLibraryFolder { get; set; }

        public TreeNode TreeNodeReference { get; set; }

        public TreeNode TreeNodeReferenceChunkingPage { get; set; }

        public TreeNode TreeNodeReferenceAudioTree { get; set; }

        public int ChunkSizeInSeconds { get; set; }

        /// <summary>
        /// Number of pieces the video is cut into: whole seconds divided by the piece size, plus
        /// one when at least 5 seconds remain. 0 while no media detector exists.
        /// </summary>
        public int ChunkNumber
        {
            get
            {
                if (m_MediaDetector == null || ChunkSizeInSeconds <= 0)
                {
                    return 0;
                }
                int nLength = (int)m_MediaDetector.StreamLength;
                int nChunks = nLength / ChunkSizeInSeconds;
                if (nLength - nChunks * ChunkSizeInSeconds >= 5)
                {
                    nChunks++;
                }
                return nChunks;
            }
        }

        /// <summary>
        /// The media detector of the file, created on first use. Broken media throws.
        /// </summary>
        public DexterLib.MediaDet MediaDetector
        {
            get
            {
                if (m_MediaDetector == null)
                {
                    CreateMediaDetector();
                }
                return m_MediaDetector;
            }
        }

        /// <summary>
        /// Opens the file with a new media detector; throws when the file cannot be read as
        /// media.
        /// </summary>
        public void CreateMediaDetector()
        {
            DexterLib.MediaDet media = new DexterLib.MediaDet();
            media.Filename = Path;
            m_MediaDetector = media;
        }

        /// <summary>
        /// Sets the tree image index and the localized type name from MediaType.
        /// </summary>
        public void Localize()
        {
            switch (MediaType)
            {
                case MediaType.Video:
                    pictureIndexOriginal = Constants.PictureIndexVideo;
                    MediaTypeLocalizedString = C.L.GetEntry("Options.Video");
                    break;
                case MediaType.Picture:
                    pictureIndexOriginal = Constants.PictureIndexPicture;
                    MediaTypeLocalizedString = C.L.GetEntry("Options.Pictures");
                    break;
                case MediaType.Audio:
                    pictureIndexOriginal = Constants.PictureIndexAudio;
                    MediaTypeLocalizedString = C.L.GetEntry("Options.Audio");
                    break;
                default:
                    pictureIndexOriginal = Constants.PictureIndexX;
                    MediaTypeLocalizedString = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// The extension, in lower case without its dot, is looked up in the supported-format
        /// lists.
        /// </summary>
        private static MediaType GetMediaTypeFromExtension(string path)
        {
            string strExtension = System.IO.Path.GetExtension(path).ToLower().TrimStart('.');
            if (strExtension.Length == 0)
            {
                return MediaType.NotSupported;
            }
            if (Resources.strSupportedVideoFormats.Contains(strExtension))
            {
                return MediaType.Video;
            }
            if (Resources.strSupportedImageFormats.Contains(strExtension))
            {
                return MediaType.Picture;
            }
            if (Resources.strSupportedAudioFormats.Contains(strExtension))
            {
                return MediaType.Audio;
            }
            return MediaType.NotSupported;
        }

        /// <summary>
        /// True when the file lies under the video, picture or audio library folder.
        /// </summary>
        private static bool IsInLibraryFolder(string path)
        {
            AppSettings settings = Globals.AppSettings;
            if (settings == null)
            {
                return false;
            }
            return IsUnderFolder(path, settings.UserVideoLibraryPath) ||
                   IsUnderFolder(path, settings.UserPicturesLibraryPath) ||
                   IsUnderFolder(path, settings.UserAudioLibraryPath);
        }

        private static bool IsUnderFolder(string path, string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return false;
            }
            string strFolder = NormalizePath(folder).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return NormalizePath(path).StartsWith(strFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The program joins paths with backslashes; they are compared with the native separator.
        /// </summary>
        private static string NormalizePath(string path)
        {
            return System.IO.Path.GetFullPath(path.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }
    }
}
