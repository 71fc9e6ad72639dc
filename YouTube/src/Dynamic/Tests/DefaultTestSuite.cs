/*
 * NUnit fixture that downloads three fixed watch pages over the network and runs Html's scrapers
 * on each. It asserts a reachable thumbnail, a non-empty duration and title, and a URL with
 * nonzero size from the itag parse; the download URL test only prints.
 */
using AbCommons.Internet;
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Web;
using YouTube.Dynamic;

namespace YouTube.Dynamic.Tests {
    [TestFixture]
    class DefaultTestSuite {

        public static List<string> urls = new List<string>() { "http://www.youtube.com/watch?v=NbjSfSug9tc", "http://www.youtube.com/watch?v=gCryADcgWCQ", "http://www.youtube.com/watch?v=3CjLQ2nW9ug&feature=relmfu"};

        public static List<string> htmls = new List<string>();

        /// <summary>
        /// NUnit runs this before every test, and htmls is static and never cleared, so each later
        /// test also sees the pages added for earlier ones.
        /// </summary>
        [SetUp]
        public static void SetupTestsWithUrls() {
            foreach (var url in urls) {
                htmls.Add(InternetTools.DownloadURL(url));
            }
        }
        
        [Test]
        public static void HtmlGetThumnailFromContentTest() {
            foreach (var html in htmls) {
                var thumblink = Html.GetThumnailFromContent(html);
                Assert.True(InternetTools.IsReachable(thumblink, 10000, true));
            }
        }

        [Test]
        public static void HtmlGetDurationFromContentTest() {
            foreach (var html in htmls) {
                var text = Html.GetDurationFromContent(html);
                Assert.IsNotEmpty(text);
            }
        }

        [Test]
        public static void HtmlGetYouTubeVideoTitleTest() {
            foreach (var html in htmls) {
                var text = Html.GetYouTubeVideoTitle(html);
                Assert.IsNotEmpty(text);
            }
        }

        /// <summary>
        /// No assertion: this test fails only if GetYouTubeDownloadUrl throws, which Html's version
        /// can.
        /// </summary>
        [Test]
        public static void HtmlGetYouTubeDownloadUrlTest() {
            foreach (var html in htmls) {
                var text = Html.GetYouTubeDownloadUrl(html);
                Console.Write(text);
            }
        }

        [Test]
        public static void HtmlUrlsAndFormatsTest() {
            foreach (var html in htmls) {
                var text = Html.GetYouTubeDownloadUrlv2(html);
                // A null result, returned when the chosen URL has no usable itag, makes the next
                // line throw and fails the test.
                var youTubeVideoUrl = Html.GetFormattedUrlFromVideoUrl(text, null);
                Assert.IsNotEmpty(youTubeVideoUrl.Url.ToString());
                Assert.True(youTubeVideoUrl.Height != 0);
                Assert.True(youTubeVideoUrl.Width != 0);
                Console.Write(text);
            }
        }
    }
}
