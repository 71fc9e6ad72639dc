namespace GaldaDex.Common
{
    /// <summary>
    /// YouTube format numbers (itag values) that the download dialog prefers.
    /// </summary>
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
