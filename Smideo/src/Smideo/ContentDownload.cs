/*
 * Describes one downloadable item, and its text form is just its Description, which may be null.
 */
namespace Smideo
{
    class ContentDownload
    {
        public string Description { get; set; }
        public string DownloadUrl { get; set; }
        public bool AlreadyDownloaded { get; set; }
        public string Size { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }
}
