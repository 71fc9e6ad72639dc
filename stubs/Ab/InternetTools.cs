// Stand-in for AbCommons.Internet (InternetTools, HTMLTools) of the maker's common library:
// web access through System.Net, so Mono's proxy settings (env var http_proxy) apply.
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;

namespace AbCommons.Internet
{
    public static class InternetTools
    {
        /// <summary>
        /// The page or file at url as text (UTF-8).
        /// </summary>
        public static string DownloadURL(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// True when web requests go through a proxy (e.g. http_proxy is set) or a network
        /// interface other than loopback is up.
        /// </summary>
        public static bool IsOnline()
        {
            Uri probe = new Uri("http://www.example.com/");
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            if (proxy != null && !proxy.IsBypassed(probe))
            {
                return true;
            }
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// True when a GET of url answers with a status below 400 within timeoutMs.
        /// </summary>
        public static bool IsReachable(string url, int timeoutMs, bool followRedirects)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeoutMs;
                request.AllowAutoRedirect = followRedirects;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode < 400;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens url in the user's browser (xdg-open on Linux).
        /// </summary>
        public static void OpenURL(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
            }
            else
            {
                Process.Start(url);
            }
        }
    }

    public static class HTMLTools
    {
        /// <summary>
        /// The first element tagName of html, from its opening tag to its closing tag (or only the
        /// opening tag when it has no closing one); empty when there is none.
        /// </summary>
        public static string GetTagAndContentsFromHtml(string tagName, string html)
        {
            Match open = Regex.Match(html, "<" + Regex.Escape(tagName) + @"(\s[^>]*)?/?>", RegexOptions.IgnoreCase);
            if (!open.Success)
            {
                return string.Empty;
            }
            string closeTag = "</" + tagName + ">";
            int close = html.IndexOf(closeTag, open.Index + open.Length, StringComparison.OrdinalIgnoreCase);
            if (open.Value.EndsWith("/>") || close < 0)
            {
                return open.Value;
            }
            return html.Substring(open.Index, close + closeTag.Length - open.Index);
        }

        /// <summary>
        /// The (entity-decoded) value of attributeName in the opening tag of tag; empty when it has
        /// none.
        /// </summary>
        public static string GetAttributeValueFromTag(string tag, string attributeName)
        {
            int end = tag.IndexOf('>');
            string openingTag = end < 0 ? tag : tag.Substring(0, end + 1);
            Match m = Regex.Match(openingTag,
                @"\s" + Regex.Escape(attributeName) + @"\s*=\s*(?:""(?<v>[^""]*)""|'(?<v>[^']*)'|(?<v>[^\s>]+))",
                RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups["v"].Value) : string.Empty;
        }
    }
}
