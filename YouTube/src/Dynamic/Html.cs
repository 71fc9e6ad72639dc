/*
 * Inherits HtmlSmideo's title, thumbnail, duration and itag helpers unchanged, but hides Replace
 * and the three download-link methods with static versions of its own, so calls through Html reach
 * the code here. GetYouTubeDownloadUrl skips the base class's embed-tag attempt and its catch. It
 * goes straight to GetYouTubeDownloadUrlv2, which rebuilds each stream's URL from its parameters
 * and returns the best-ranked one. getYouTubeDownloadUrlByRegex reads the separate fmt_url_map
 * form. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace YouTube.Dynamic {
    /// <summary>
    /// HtmlParser help classes
    /// </summary>
    public class Html : HtmlSmideo {

        // "fmt_url_map": "37/2302800/9/0/115/44/2/61/0,38/5750080/9/0/115,35/1491320/9/0/115/ALj1K8Z_9rYRqCtsbSYXOwVPvUp8oeIWTg,34/828480/9/0/115,18/476880/9/0/115/ALj1K8aR_YdL4Ic0wOqKesAY9c0YfGhC,22/2340520/9/0/115/44/2/61/0,5/68976/7/0/0/0/0,17/17787/3/0/0/0/0"
              
        //<img src="/img/r2mobiletop16.gif" alt="" width="16" height="16" border="0" align="absmiddle">

        private static Regex s_regexHtml = new Regex("[\\r\\n\\t]");

        private static Regex s_regexTitle = new Regex("<title>YouTube- (.*?)</title>", RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private static Regex s_regexTitleFix = new Regex(
                string.Format("[{0}]",
                    Regex.Escape(string.Format("{0}{1}",
                    new string(Path.GetInvalidFileNameChars()),
                    new string(Path.GetInvalidPathChars())))));


        private static Regex s_regexDownloadLink = new Regex("\"fmt_url_map\": \"(.*?)\"", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        // SLOW <img.*?src=\"?(?<url>[^\"]*)\"?[^>]*>
        // FAST <img[^<>]+src="?([^"]+)[^<>]*>
        //<img src="/img/r2mobiletop16.gif" alt="" width="16" height="16" border="0" align="absmiddle">
        // 1   !\<img.* src="?([^"]+)"? class="vm-thumb" .* />

        private static Regex s_regexThumnail = new Regex("<img.*?>");

        // <span class="video-time">AAAA</span> http://www.regexlib.com/Search.aspx?k=time+(HH:MM:SS)&AspxAutoDetectCookieSupport=1
        private static Regex s_regexDuration = new Regex("[0-9][0-9]:[0-9][0-9]");

        // <span class="video-time">AAAA</span> http://www.regexlib.com/Search.aspx?k=time+(HH:MM:SS)&AspxAutoDetectCookieSupport=1
        private static Regex s_regexDuration2 = new Regex("[0-9][0-9]:[0-9][0-9]:[0-9][0-9]");

        /// <summary>
        /// Removes every carriage return, line feed and tab; spaces are kept.
        /// </summary>
        public static string Replace(string html) {
            return s_regexHtml.Replace(html, "");
        }

        /// <summary>
        /// Any exception from the parse reaches the caller, unlike in the base version.
        /// </summary>
        public static string GetYouTubeDownloadUrl(string html) {
            return GetYouTubeDownloadUrlv2(html);
        }

        /// <summary>
        /// Each comma-separated entry of the url_encoded_fmt_stream_map string is parsed into one
        /// dictionary, from its own pairs and from the query of its unescaped url. It is then
        /// written back as a single URL in which the sig value becomes a signature parameter.
        /// </summary>
        public static string GetYouTubeDownloadUrlv2(string html) {
            string[] qualityRanks = { "small", "medium", "large", "hd1080", "hd720", "hd1080" };
            var opener = "\"url_encoded_fmt_stream_map\": \"";
            var opos = html.IndexOf(opener);
            var pos = html.IndexOf('"', opos + opener.Length);
            var text = html.Substring(opos + opener.Length, pos - (opos + opener.Length));
            var streams = text.Split(',');


            int maxFmtPos = -1;
            string maxUrl = string.Empty;

            foreach (var stream in streams) {
                var entry = stream.Replace("\\u0026", "&");
                var pairs = entry.Split('&');
                Dictionary<string, string> keyValues = new Dictionary<string, string>();
                foreach (var pairText in pairs) {
                    var nameValue = pairText.Split('=');
                    keyValues[nameValue[0]] = nameValue[1];
                }

                string oriurl = System.Uri.UnescapeDataString(keyValues["url"]);
                keyValues.Remove("url");
                // Query pairs overwrite entry pairs of the same name. With no '?', urlPos is 0, so
                // the whole URL is parsed as the query and the base part becomes empty.
                int urlPos = oriurl.IndexOf('?') + 1;
                var query = oriurl.Substring(urlPos);
                oriurl = oriurl.Substring(0, urlPos);
                var parts = query.Split('&');
                foreach (var part in parts) {
                    var nameValue = part.Split('=');
                    keyValues[nameValue[0]] = nameValue[1];
                }

                // All keys except type, fallback_host, sig and quality are appended as key=value&
                // in dictionary enumeration order; a missing sig throws on the next step.
                foreach (var pair in keyValues) {
                    if (pair.Key != "type" && pair.Key != "fallback_host" && pair.Key != "sig" && pair.Key != "quality") {
                        oriurl += string.Format("{0}={1}&", pair.Key, pair.Value);
                    }
                }

                oriurl += string.Format("signature={0}", keyValues["sig"]);
                if (keyValues.ContainsKey("quality")) {
                    for (int fmtInt = 0; fmtInt < qualityRanks.Length; fmtInt++) {

                        // Same ranking as the base class: "small" wins only when nothing better
                        // is offered, and hd1080 outranks hd720.
                        if (keyValues["quality"] == qualityRanks[fmtInt] && maxFmtPos < fmtInt) {
                            maxFmtPos = fmtInt;
                            maxUrl = oriurl;
                        }
                    }

                }
                else if (string.IsNullOrEmpty(maxUrl)) {
                    // maxFmtPos stays -1, so a later ranked entry still replaces this one: a
                    // no-quality entry followed by a quality=small entry returns the small URL.
                    maxUrl = oriurl;
                }

            }


            return maxUrl;
        }

        /// <summary>
        /// Decodes the fmt_url_map value twice, then turns each run of digits before "http" into a
        /// | separator. "5httpX,18httpY" becomes "5httpX|httpY", then "|httpX|httpY", which splits
        /// into "", "httpX" and "httpY"; index 0 is skipped. The last piece containing ratebypass
        /// wins, otherwise the last piece. \/ becomes /, and no match gives an empty string.
        /// </summary>
        public static string getYouTubeDownloadUrlByRegex(string html) {

            string link = string.Empty;
            string fmturls = null;
            Match match = s_regexDownloadLink.Match(html);
            if (match.Success) {
                fmturls = match.Groups[1].ToString();
                fmturls = HttpUtility.UrlDecode(HttpUtility.UrlDecode(fmturls));
                fmturls = Regex.Replace(fmturls, ",(\\d+)http", "|http", RegexOptions.Singleline);
                fmturls = Regex.Replace(fmturls, "(\\d+)http", "|http", RegexOptions.Singleline);
            }
            if (fmturls != null) {
                string[] allurls = fmturls.Split(new char[] { '|' });
                for (int i = 1; i < allurls.Length; i++) {
                    if (allurls[i].Contains("ratebypass")) {
                        link = allurls[i];
                    }
                }
                if (link == string.Empty) {
                    link = allurls[allurls.Length - 1];
                }
            }
            return link.Replace(@"\/", "/");
        }
    }
}
