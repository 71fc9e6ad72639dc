/*
 * Scrapes a YouTube watch page, passed as an HTML string, using static regexes and index searches.
 * It reads the title meta tag, the og:image thumbnail and the length from the duration meta tag or
 * from bare time text. It also finds a download URL in the embed tag's flashvars, the
 * url_encoded_fmt_stream_map string or the older fmt_url_map string. GetYouTubeDownloadUrl tries
 * flashvars first, then GetYouTubeDownloadUrlv2, and returns an empty string rather than throwing
 * when both fail. GetFormattedUrlFromVideoUrl turns a chosen URL's itag into a YouTubeVideoUrl.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace YouTube.Dynamic {
    public class HtmlSmideo {

        // "fmt_url_map": "37/2302800/9/0/115/44/2/61/0,38/5750080/9/0/115,35/1491320/9/0/115/ALj1K8Z_9rYRqCtsbSYXOwVPvUp8oeIWTg,34/828480/9/0/115,18/476880/9/0/115/ALj1K8aR_YdL4Ic0wOqKesAY9c0YfGhC,22/2340520/9/0/115/44/2/61/0,5/68976/7/0/0/0/0,17/17787/3/0/0/0/0"
        private static Regex s_regexDownloadLink = new Regex("\"fmt_url_map\": \"(.*?)\"", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);
              
        //<img src="/img/r2mobiletop16.gif" alt="" width="16" height="16" border="0" align="absmiddle">

        private static Regex s_regexHtml = new Regex("[\\r\\n\\t]");

        /// <summary>
        /// The pattern is greedy and lacks Singleline, so the capture ends at the last quote on
        /// that line and takes in any attributes written after content on the same line.
        /// </summary>
        private static Regex s_regexTitle = new Regex("<meta name=\"title\" content=\"(.*)\"", RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// A character class of all the characters Path reports as invalid in file or path names,
        /// escaped so that none of them acts as regex syntax.
        /// </summary>
        private static Regex s_regexTitleFix = new Regex(
                string.Format("[{0}]",
                    Regex.Escape(string.Format("{0}{1}",
                    new string(Path.GetInvalidFileNameChars()),
                    new string(Path.GetInvalidPathChars())))));

        private static Regex s_regexThumbnailMeta = new Regex("<meta property=\"og:image\" content=\"(.*)\"", RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private static Regex s_regexThumnail = new Regex("<img.*?>");
        
        // <span class="video-time">AAAA</span> http://www.regexlib.com/Search.aspx?k=time+(HH:MM:SS)&AspxAutoDetectCookieSupport=1
        private static Regex s_regexDuration = new Regex("[0-9][0-9]:[0-9][0-9]");

        // <span class="video-time">AAAA</span> http://www.regexlib.com/Search.aspx?k=time+(HH:MM:SS)&AspxAutoDetectCookieSupport=1
        private static Regex s_regexDuration2 = new Regex("[0-9][0-9]:[0-9][0-9]:[0-9][0-9]");

        // t=PT3M06S
        private static Regex s_regexDuration3 = new Regex("<meta itemprop=\"duration\" content=\"(.*)\"", RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public static string Replace(string html) {
            return s_regexHtml.Replace(html, "");
        }

        public static string GetThumnailFromContent(string content) {
            string thumnailurl = string.Empty;
            Match match = s_regexThumbnailMeta.Match(content);
            if (match.Success) {
                thumnailurl = match.Groups[1].ToString();
            }
            if (thumnailurl.StartsWith("//")) {
                thumnailurl = thumnailurl.Replace("//", "http://");
            }
            return thumnailurl;
        }

        /// <summary>
        /// Tries the duration meta tag, then hh:mm:ss text, then mm:ss text. Among matches of one
        /// pattern the last wins, and with no match "00:00" is returned. A meta value that fails to
        /// parse drops to the text patterns: "PT1H2M3S" trims to "1H2M3", so int.Parse("1H2")
        /// throws.
        /// </summary>
        public static string GetDurationFromContent(string content) {
            string duration = "00:00";
            var matches = s_regexDuration3.Matches(content);
            try {
                if (matches.Count == 0) {
                    matches = s_regexDuration2.Matches(content);
                }
                else {
                    foreach (Match match in matches) {
                        duration = match.Value;
                    }

                    // 9 is the length of content=". For example, content="PT3M06S" gives PT3M06S,
                    // then 3M06, then "3" and "06", so the result is "3:06". Under a minute there
                    // is no M part ("PT45S" gives "0:45"), and whole minutes have no seconds
                    // ("PT3M" gives "3:00").
                    duration = duration.Substring(duration.IndexOf("content=\"") + 9);
                    duration = duration.TrimStart(new char[] { 'P', 'T', '"' }).TrimEnd(new char[] { 'S', '"' });
                    var times = (duration.Contains("M") ? duration : "0M" + duration).Split(new char[] { 'M' });
                    // Prefixing "0" lets an empty seconds part parse as 0. Seconds over 59 roll
                    // into minutes: "PT90S" becomes "0M90", a 90-second span, which gives "1:30".
                    var timeSpan = new TimeSpan(0, 0, int.Parse(times[0]), int.Parse("0" + times[1]), 0);
                    if (timeSpan.Minutes < 10) {
                        duration = "0" + timeSpan.Minutes;
                    }
                    else {
                        duration = timeSpan.Minutes + ":" + timeSpan.Seconds;
                    }
                    // Pads seconds only, so 3 min 6 s gives "3:06" and minutes stay unpadded. An
                    // hour or more stays in the minutes: 75 min 6 s gives "75:06".
                    if (timeSpan.Seconds < 10) {
                        duration = (int)timeSpan.TotalMinutes + ":" + "0" + timeSpan.Seconds;
                    }
                    else {
                        duration = (int)timeSpan.TotalMinutes + ":" + timeSpan.Seconds;
                    }
                    return duration;
                }
            }
            catch (Exception) {
                // A duration meta that cannot be read is passed over like a missing one.
                matches = s_regexDuration2.Matches(content);
            }

            // Reached after a missing or unreadable meta tag.
            if (matches.Count == 0) {
                matches = s_regexDuration.Matches(content);
            }
            foreach (Match match in matches) {
                duration = match.Value;
            }

            return duration;
        }

        public static string GetYouTubeVideoTitle(string html) {
            string title = string.Empty;
            Match match = s_regexTitle.Match(html);
            if (match.Success) {
                title = match.Groups[1].ToString();
                // For example "AC/DC live" becomes "ACDC live"; with no title meta tag the result
                // is empty.
                title = s_regexTitleFix.Replace(title, "");
            }
            return title;
        }

        /// <summary>
        /// Takes the two characters after "itag" plus one separator and trims a trailing &amp;:
        /// "itag=22&amp;" gives 22 and "itag=5&amp;" gives 5. Returns null when "itag" is absent or
        /// starts the string. Substring throws if fewer than two characters follow the separator.
        /// </summary>
        public static YouTubeVideoUrl GetFormattedUrlFromVideoUrl(string videourl, string originalUrl = null) {
            int itagPos = videourl.IndexOf("itag");
            if (itagPos <= 0) {
                return null;
            }
            string itagText = videourl.Substring(itagPos + "itag".Length + 1, 2);
            int itag = 0;
            itagText = itagText.TrimEnd('&');
            if (Int32.TryParse(itagText, out itag)) {
                if (originalUrl != null) {
                    return new YouTubeVideoUrl(itag, originalUrl);
                }
                else {
                    return new YouTubeVideoUrl(itag, videourl);

                }
            }
            else {
                // When those characters are not a number, the search resumes two characters past
                // this "itag". The first full URL is passed on as originalUrl, so any result
                // carries it; with no later "itag" the recursion ends in null.
                if (originalUrl != null) {
                    return HtmlSmideo.GetFormattedUrlFromVideoUrl(videourl.Substring(itagPos + 2), originalUrl);
                }
                else {
                    return HtmlSmideo.GetFormattedUrlFromVideoUrl(videourl.Substring(itagPos + 2), videourl);
                }
            }
        }

        /// <summary>
        /// Unescapes the flashvars url_encoded_fmt_stream_map value twice and keeps the first url=
        /// piece up to &amp;fallback_host: "url=A&amp;fallback_host=h,url=B" gives "A". A missing
        /// key, a missing &amp;fallback_host or a repeated url_encoded_fmt_stream_map pair throws
        /// into the catch. The catch falls back to this class's GetYouTubeDownloadUrlv2, and an
        /// error there too leaves the empty string.
        /// </summary>
        public static string GetYouTubeDownloadUrl(string html) {
            string link = string.Empty;
            try {
                string htmlEmbedObject = AbCommons.Internet.HTMLTools.GetTagAndContentsFromHtml("embed", html);
                string flashvars = AbCommons.Internet.HTMLTools.GetAttributeValueFromTag(htmlEmbedObject, "flashvars");
                var pairs = flashvars.Split(new char[] { '&' });
                Dictionary<string, string> keyValues = new Dictionary<string, string>();
                foreach (var pairText in pairs) {
                    string[] p = pairText.Split(new char[] { '=' });
                    if (p[0] == "url_encoded_fmt_stream_map") {
                        keyValues.Add(p[0], System.Uri.UnescapeDataString(p[1]));
                    }
                }

                string encoded_fmt_stream = System.Uri.UnescapeDataString(keyValues["url_encoded_fmt_stream_map"]);
                var urlPieces = encoded_fmt_stream.Split(new string[] { "url=" }, StringSplitOptions.RemoveEmptyEntries);
                link = urlPieces[0].Substring(0, urlPieces[0].IndexOf("&fallback_host"));
            }
            catch (Exception) {

                try {
                    link = GetYouTubeDownloadUrlv2(html);

                }
                catch {

                }


            }
            return link;
        }

        /// <summary>
        /// Unlike Html's version, only entries starting with url= count, and each URL is kept as
        /// sent apart from unescaping and the fallback_host cut. Quality is therefore found by
        /// substring search. An entry with no listed quality is never chosen, and an empty string
        /// comes back if no entry has one.
        /// </summary>
        public static string GetYouTubeDownloadUrlv2(string html) {
            string[] qualityRanks = { "quality=small", "quality=medium", "quality=large", "quality=hd1080", "quality=hd720", "quality=hd1080" };
            List<string> allLinks = new List<string>();
            var opener = "\"url_encoded_fmt_stream_map\": \"";
            var opos = html.IndexOf(opener);
            var pos = html.IndexOf('"', opos + opener.Length);
            var text = html.Substring(opos + opener.Length, pos - (opos + opener.Length));
            var streams = text.Split(',');


            int maxFmtPos = -1;
            string maxUrl = string.Empty;
            foreach (var stream in streams) {
                if (stream.StartsWith("url=")) {
                    string fmtUrl = System.Uri.UnescapeDataString(stream.Substring(4));
                    fmtUrl = fmtUrl.Replace("\\u0026", "&");
                    // Cut at &fallback_host; an entry without one is kept whole.
                    fmtUrl = fmtUrl.Split(new string[] { "&fallback_host" }, StringSplitOptions.None)[0];
                    // hd1080 sits at both index 3 and index 5, so an hd1080 entry ends at rank 5,
                    // above hd720 at 4, which in turn beats large at 2.
                    for (int fmtInt = 0; fmtInt < qualityRanks.Length; fmtInt++) {
                        // The strict < keeps the first URL of each rank. Since maxFmtPos starts
                        // below every rank, a page offering only small gives its first small URL.
                        if (fmtUrl.IndexOf(qualityRanks[fmtInt]) != -1 && maxFmtPos < fmtInt) {
                            maxFmtPos = fmtInt;
                            maxUrl = fmtUrl;
                        }
                    }

                    allLinks.Add(fmtUrl);
                }
            }


            return maxUrl;
        }

        /// <summary>
        /// Same fmt_url_map parse as in Html: after splitting at |, the last piece past index 0
        /// that contains ratebypass is returned, otherwise the final piece. With no fmt_url_map
        /// match the result is empty.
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

        /// <summary>
        /// Returns the text between the first chParamStart after strParamName, searched from
        /// nStart, and the next chParamEnd: "id: 'abc'" with name "id" and ' as both delimiters
        /// gives "abc". A missing name throws. A missing chParamStart makes the search start at
        /// index 0, because -1 + 1 is 0.
        /// </summary>
        private static string getVideoParam(string html, string strParamName, char chParamStart, char chParamEnd, int nStart) {
            int nPos = html.IndexOf(strParamName, nStart);
            if (nPos < 0) {
                throw new Exception("HQ Video picture is not found.");
            }

            nPos += strParamName.Length;
            int nParamStart = html.IndexOf(chParamStart, nPos) + 1;
            int nParamEnd = html.IndexOf(chParamEnd, nParamStart);

            return html.Substring(nParamStart, nParamEnd - nParamStart);
        }

    }
}
