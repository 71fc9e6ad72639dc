/*
 * Represents one downloadable stream: a numeric format code, its URL, and the raw parameters that
 * FromString parsed from a stream-map entry. Downloads run asynchronously on the object's own
 * WebClient. Both events forward subscriptions straight to that client, so handlers must be
 * attached before the download finishes if they are to see progress or completion.
 * CancelDownloading cancels the transfer and deletes the file that DownloadFile recorded. The
 * format code drives both GetExtention and ToString.
 */
namespace GaldaDex.Youtube
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Net;

    class YouTubeVideo
    {
        private int m_nFormat;
        private Uri m_uriURL;
        /// <summary>
        /// One client per instance, so each video downloads independently and CancelAsync affects
        /// only this video.
        /// </summary>
        private WebClient m_webClient;
        private string m_strDestinationFile;

        public int Format
        {
            get { return m_nFormat; }
        }

        public Uri VideoURL
        {
            get { return m_uriURL; }
        }

        /// <summary>
        /// The accessors bind directly to the client's events; adding the same handler twice makes
        /// it fire twice.
        /// </summary>
        public event DownloadProgressChangedEventHandler DownloadProgressEvent
        {
            add { m_webClient.DownloadProgressChanged += value;}
            remove { m_webClient.DownloadProgressChanged -= value;}
        }

        public event AsyncCompletedEventHandler DownloadCompleted
        {
            add { m_webClient.DownloadFileCompleted += value;}
            remove { m_webClient.DownloadFileCompleted -= value;}
        }
        
        public YouTubeVideo()
        {
            m_nFormat = 0;
            m_uriURL = null;
            m_strDestinationFile = string.Empty;
            m_webClient = new WebClient();
        }

        public YouTubeVideo(int format, Uri video_url)
        {
            m_nFormat = format;
            m_uriURL = video_url;
            m_strDestinationFile = string.Empty;
            m_webClient = new WebClient();
        }
        
        /// <summary>
        /// Splitting on both '&amp;' and '?' also breaks the URL's own query into pairs; pieces
        /// without exactly one '=' are ignored.
        /// </summary>
        public static YouTubeVideo FromString(string param)
        {
            // param format: fmt=43&url=http://....
            
            try
            {
                var splitarr = param.Split(new[] { '&', '?' });
                var dict = new Dictionary<string, string>();

                // iterate over found pairs, add to dictionary

                foreach (var explodedPair in splitarr)
                {
                    var pair = explodedPair.Split(new[] {'='});
                    if( pair != null && pair.Length == 2 )
                    {
                        // Add throws on a repeated key, and the catch below turns that into a null
                        // result.
                        dict.Add(pair[0], pair[1]);
                    }
                }

                // The indexer throws when url or itag is missing, which also ends in null.
                string url = dict["url"];
                if( !string.IsNullOrEmpty(url))
                {
                    dict.Remove("url");
                    var itagStr = dict["itag"];
                    if (!string.IsNullOrEmpty(itagStr)) // may be if fallback!
                    {
                        // url param is now removed; create the video with the itag as its format number
                        YouTubeVideo vid = null;
                        // The video URL is the whole param with any leading url= removed, so every
                        // other parameter stays in the URI text, e.g. url=A&itag=22 gives
                        // A&itag=22.
                        if (param.StartsWith("url="))
                        {
                            // Int32.Parse throws on a non-numeric itag, which again yields null.
                            vid = new YouTubeVideo(Int32.Parse(itagStr), new Uri(param.Substring("url=".Length)));
                        }
                        else
                        {
                            vid = new YouTubeVideo(Int32.Parse(itagStr), new Uri(param));
                        }
                        // Parameters keeps every parsed pair except url.
                        vid.Parameters = dict;
                        var thumbUrl = string.Empty;
                        // The thumbnail address is copied only when present; otherwise m_thumbUrl
                        // keeps its empty default.
                        if (dict.TryGetValue("thumbUrl", out thumbUrl))
                        {
                            vid.m_thumbUrl = thumbUrl;
                        }
                        return vid;
                    }
                }
            }
            catch (Exception)
            {
                // ignore errors
                return null;
            }
            // Reached when url or itag is present but empty.
            return null;
        }

        public string m_thumbUrl = string.Empty;

    
        protected Dictionary<string,string> Parameters { get; set; }

        public string GetExtention()
        {
            string extention = "flv";
            
            // Codes 18, 22, 37 and 38 give mp4 and 17 gives 3gp; any other code, including the
            // default 0, gives flv.
            if(m_nFormat == 18 || 
                m_nFormat == 22 ||
                m_nFormat == 37 ||
                m_nFormat == 38  )
            {
                extention = "mp4";
            }
            else if( m_nFormat == 17 )
            {
                extention = "3gp";
            }

            return extention;
        }

        public void DownloadFile(string destination)
        {
            m_strDestinationFile = destination;
            // Returns at once, and completion arrives through DownloadCompleted; the destination
            // is kept for CancelDownloading.
            m_webClient.DownloadFileAsync(m_uriURL,destination);
        }

        public void CancelDownloading()
        {
            // Only requests cancellation; the delete follows immediately and any exception from it
            // is swallowed, so the file can remain.
            m_webClient.CancelAsync();

            if( File.Exists( m_strDestinationFile) )
            {
                try
                {
                    File.Delete(m_strDestinationFile);
                }
                catch(Exception )
                {
                }
            }
        }

        public override string ToString()
        {
            string sDescription = "Unknown";

            // e.g. 22 and 45 both give 1280x720, 35 and 43 both give 854x480; unlisted codes keep
            // Unknown.
            switch( m_nFormat )
            {
                case 5:
                {
                    sDescription = "400x240 video";
                    break;
                }
                case 17:
                {
                    sDescription = "176x144 video";
                    break;
                }
                case 18:
                {
                    sDescription = "480x360 video";
                    break;
                }
                case 34:
                {
                    sDescription = "640x360 video";
                    break;
                }
                case 35:
                {
                    sDescription = "854x480 video";
                    break;
                }
                case 22:
                {
                    sDescription = "1280x720 video";
                    break;
                }
                case 37:
                {
                    sDescription = "1920x1080 video";
                    break;
                }
                case 38:
                {
                    sDescription = "4096x3072 video";
                    break;
                }
                case 43:
                {
                    sDescription = "854x480 video";
                    break;
                }
                case 45:
                {
                    sDescription = "1280x720 video";
                    break;
                }
                default:
                {
                    break;
                }
            }

            return sDescription;
        }
    }
}
