using System;
using System.IO;

namespace Smideo.Helpers
{
    /// <summary>
    /// The user's shell folders by their Windows CSIDL name.
    /// </summary>
    static class Folders
    {
        public enum CSIDL
        {
            MYVIDEO = 0x000e
        }

        /// <summary>
        /// The user's video folder. Where the system names none, Videos under the personal folder
        /// is used.
        /// </summary>
        public static string getFolderPath(CSIDL csidl)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Videos");
            }
            return path;
        }
    }
}
