using System.IO;

namespace Smideo.Helpers
{
    /// <summary>
    /// Folder of the program's own files (black.jpg, Languages, vg.exe, ...).
    /// </summary>
    static class AppPaths
    {
        /// <summary>
        /// The folder that holds the Smideo assembly.
        /// </summary>
        public static string GetAppDirectory()
        {
            return Path.GetDirectoryName(typeof(AppPaths).Assembly.Location);
        }
    }
}
