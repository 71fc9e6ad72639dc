// YouTube format numbers (itag values) that the download dialog prefers.
namespace GaldaDex.Common
{
    static class YouTubeFormat
    {
        /// <summary>
        /// MP4, 480x360.
        /// </summary>
        public const int Quality_360P = 18;

        /// <summary>
        /// MP4, 1280x720.
        /// </summary>
        public const int Quality_720P = 22;
    }
}
