/*
 * Scrapes a YouTube watch page into a title, a thumbnail address and a download URL. Read is the
 * public entry: it checks the address with VerifyURL, downloads the page, then fills m_strHTML,
 * m_youtubeDownloadUrl, m_youtube_video_url, m_strVideoTitle and m_uriPicture through helper
 * classes. DownloadPicture and GetPictureFileName read m_uriPicture, so they belong after a
 * successful Read. OpenHTML is a second parser: it cuts the url_encoded_fmt_stream_map value out
 * of the page's embed tag into m_embedString and builds ListAvailableVideo from it, and
 * GetVideoParam and GetPictureURL work on what it leaves behind.
 */
namespace GaldaDex.Youtube
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Web;

    using AbCommons.Internet;

    using YouTube.Dynamic;

    using Smideo.Properties;

    /// <summary>
    /// Holds the state of one page read; the single WebClient is shared by DownloadPicture and
    /// OpenHTML.
    /// </summary>
    class YouTubeHTML
    {
        public string m_strHTML;

        private string m_strYoutubeURL;
        private Uri m_uriPicture;
        private WebClient m_webClient;
        private string m_strVideoTitle;
        private string m_embedString;
        private string m_flashvars;
        private string m_youtubeDownloadUrl;

        public YouTubeVideoUrl m_youtube_video_url;

        private string fmtUrlMap="";
        public string VideoTitle
        {
            get { return m_strVideoTitle;}
        }

        /// <summary>
        /// Starts empty and is replaced only by OpenHTML; Read does not change it.
        /// </summary>
        public List<YouTubeVideo> ListAvailableVideo = new List<YouTubeVideo>();

        public YouTubeHTML()
        {
            m_strHTML = string.Empty;
            m_strVideoTitle = string.Empty;
            m_strYoutubeURL = "http://www.youtube.com/";
            m_webClient = new WebClient();
            m_uriPicture = null;
        }

        /// <summary>
        /// Case-sensitive prefix match against the stored base address plus watch?v=; anything
        /// shorter than that prefix is rejected before Substring, so that call cannot go out of
        /// range.
        /// </summary>
        public bool VerifyURL(string strURL)
        {
            string strYoutubeVideoPrefix = m_strYoutubeURL + "watch?v=";

            if( strURL.Length < strYoutubeVideoPrefix.Length )
            {
                return false;
            }

            string prefix = strURL.Substring(0, strYoutubeVideoPrefix.Length);

            return (prefix == strYoutubeVideoPrefix);
        }

        public void Read(string strURL)
        {
            // Checked outside the try so a wrong address keeps its own message instead of the
            // generic parse failure below.
            if( !VerifyURL(strURL) )
            {
                throw new Exception("Given URL is not proper YouTube video URL" );
            }
            try
            {
                m_strHTML = InternetTools.DownloadURL(strURL);
                // Order matters: the raw download URL is parsed from the page before it is
                // formatted, and title and thumbnail are read from the same HTML.
                m_youtubeDownloadUrl = Html.GetYouTubeDownloadUrl(m_strHTML);
                m_youtube_video_url = HtmlSmideo.GetFormattedUrlFromVideoUrl(m_youtubeDownloadUrl, null);
                m_strVideoTitle = HtmlSmideo.GetYouTubeVideoTitle(m_strHTML);
                m_uriPicture = new Uri(HtmlSmideo.GetThumnailFromContent(m_strHTML));
            }
            catch(Exception)
            {
                // Any failure, including an invalid thumbnail Uri, becomes this one exception
                // without the original message; fields assigned before the failure keep their new
                // values.
                throw new Exception("Parsing YouTube HTML failed.");
            }
        }

        public  void DownloadPicture(string destination)
        {
            try
            {
                // Before a successful Read m_uriPicture is null, and that error also surfaces as
                // the generic picture failure.
                m_webClient.DownloadFile(m_uriPicture, destination);
            }
            catch(Exception)
            {
                throw new Exception("Picture download failed.");
            }
        }

        public string GetPictureFileName()
        {
            string strPictureFileName = string.Empty;

            if( m_uriPicture == null )
            {
                throw new Exception("Not initialized");
            }

            // Title plus the thumbnail's extension taken from its last dot, e.g. title Clip and a
            // thumbnail ending in default.jpg give Clip.jpg.
            strPictureFileName = m_strVideoTitle + 
                m_uriPicture.OriginalString.Substring(m_uriPicture.OriginalString.LastIndexOf('.'));


            // replace any invalid character with ' '
            foreach(char chInvalid in Path.InvalidPathChars)
            {
                // Invalid characters become spaces, and Trim below then drops any that end up at
                // either end.
                strPictureFileName = strPictureFileName.Replace(chInvalid, ' ');
            }

            return strPictureFileName.Trim();
        }

        private void OpenHTML(string strURL)
        {
            if( !VerifyURL(strURL) )
            {
                throw new Exception("Given URL is not YouTube video URL.");
            }

            try
            {
                // UTF-8 is set so non-ASCII titles and parameters decode correctly; the setting
                // stays on the shared client.
                m_webClient.Encoding = System.Text.Encoding.UTF8;

                m_strHTML = m_webClient.DownloadString(strURL);

                // Start is one past the tag name to skip the space after <embed; the end is the
                // next closing bracket.
                int nEmbedStarts = m_strHTML.IndexOf("<embed")
                                     + "<embed".Length + 1;
                int nEmbedEnds = m_strHTML.IndexOf(">", nEmbedStarts);
                m_embedString = m_strHTML.Substring(nEmbedStarts, nEmbedEnds - nEmbedStarts);

                // Takes the stream-map value up to the following allowscriptaccess attribute, then
                // trims trailing spaces and quotes.
                int nUrlMapStarts = m_embedString.IndexOf("url_encoded_fmt_stream_map=")
                    + "url_encoded_fmt_stream_map=".Length;
                
                int nUrlMapEnds = m_embedString.IndexOf("allowscriptaccess", nUrlMapStarts);
                
                m_embedString = m_embedString.Substring(nUrlMapStarts, nUrlMapEnds-nUrlMapStarts).TrimEnd(" \""
                                  .ToCharArray());

                // Decoded before the split so encoded commas become real separators; each entry is
                // decoded again before FromString.
                m_embedString = HttpUtility.UrlDecode(m_embedString);
                
                string[] vids = m_embedString.Split(new char[]{','});
                
                // Replaced rather than cleared, so anyone holding the previous list keeps it
                // unchanged.
                ListAvailableVideo = new List<YouTubeVideo>();
                
                foreach(string vid in vids)
                {
                    try
                    {
                        // Everything from &fallback onward is dropped, so FromString never sees
                        // those parameters.
                        int nFallbackStarts = vid.IndexOf("&fallback");
                        string s = string.Empty;
                        if(nFallbackStarts >= 0 )
                        {
                            s = vid.Substring(0, nFallbackStarts);
                        }
                        else
                        {
                            s = vid;
                        }
                        YouTubeVideo youtubevid = YouTubeVideo.FromString(HttpUtility.UrlDecode(s));
                        // FromString returns null for entries it cannot use; those are skipped.
                        if( youtubevid != null ) ListAvailableVideo.Add(youtubevid);
                    }
                    catch(Exception )
                    {
                        // Rethrows, so one bad entry ends the loop and reaches the outer handler.
                        throw;
                    }
                }
                
                // The stored map string is decoded once more for later lookups by GetVideoParam.
                m_embedString = HttpUtility.UrlDecode(m_embedString);
            }
            catch( Exception ex )
            {
                // Wraps any failure but keeps the inner message in the text.
                throw new Exception("Given URL is not found or Youtube changed something. Error message: " + ex.Message);
            }
        }

        private Uri GetPictureURL()
        {
            // m_embedString is set only by OpenHTML, while the thumbnail itself is read from
            // m_strHTML.
            if( m_embedString == string.Empty )
            {
                throw new Exception("HTML source is empty.");
            }
            
            string strPhotoUri = string.Empty;

            {
                var thumbUrl = HtmlSmideo.GetThumnailFromContent(m_strHTML);
                if (!string.IsNullOrEmpty(thumbUrl))
                {
                    strPhotoUri = thumbUrl;
                }
                else 
                {
                    strPhotoUri = string.Empty;
                }
            }

            // When no thumbnail is found strPhotoUri stays empty and the Uri constructor throws,
            // so callers get an exception rather than null.
            return new Uri(strPhotoUri);
        }

        private string GetVideoTitle()
        {
            if( m_strHTML == string.Empty )
            {
                throw new Exception("HTML source is empty.");
            }

            // Fallback title used when the title tag cannot be parsed.
            string strTitle = "YouTube video";

            try
            {
                // parse title element
                string strTitleElement = GetHTMLTag("title", 0);
                strTitle = HttpUtility.HtmlDecode(strTitleElement);

                // Removes newlines and the site suffix, e.g. Cat video - YouTube becomes Cat
                // video.
                strTitle = strTitle.Replace("\n",string.Empty).Replace("- YouTube",string.Empty).Trim();
            }
            catch(Exception )
            {
                strTitle = "YouTube video";
            }
    
            // Both the parsed title and the fallback go through CheckTitle.
            return CheckTitle(strTitle);
        }

        private string CheckTitle(string strTitle)
        {
            string title = strTitle;

            // Each listed character becomes '-', e.g. A/B: C becomes A-B- C.
            char[] invalidFilePathChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

            foreach(char invalidChar in invalidFilePathChars)
            {
                title = title.Replace(invalidChar, '-');
            }

            return title;
        }

        private string GetVideoParam(string strParamName, char chParamStart, char chParamEnd, int nStart)
        {
            // The offset skips the name plus one separator character, e.g. for itag in itag=22&...
            // the value starts at 22 and ends at the next '&'.
            int nParamStart = m_embedString.IndexOf(strParamName, nStart) + 
                              strParamName.Length + 1;

            int nParamEnds = m_embedString.IndexOf("&", nParamStart);

            return m_embedString.Substring(nParamStart, nParamEnds-nParamStart);
        }

        private string GetHTMLTag(string strTagName, int nStart)
        {
            // The +2 covers the angle brackets of the opening tag, e.g. for title the value starts
            // 7 characters after the match.
            int nTagStart = m_strHTML.IndexOf("<" + strTagName + ">", nStart) + 
                strTagName.Length + 2;
            int nTagEnds = m_strHTML.IndexOf("</" + strTagName + ">", nTagStart);

            return m_strHTML.Substring(nTagStart, nTagEnds - nTagStart);
        }

        private string GetBestFormat(string strFormats)
        {
            string strFormat = string.Empty;

            // Returns the text before the first '/', e.g. 22/1280x720 gives 22; with no slash, or
            // one at index 0, it returns empty.
            int nSlash = strFormats.IndexOf("/");
            if( nSlash > 0 )
            {
                strFormat = strFormats.Substring(0, nSlash);
            }

            return strFormat;
        }
    }
}
