/*
 * NUnit fixture that checks the application's settings, required files, pad files and update XML
 * through C and shared test helpers. The instance fields are read from C when NUnit constructs the
 * fixture, so C's statics must already be usable at that point. The pad and update checks pass the
 * static Problems dictionary by ref to helper methods. TearDown then hands that same dictionary,
 * together with version and year, to ReportPadProblems after the fixture's tests have run.
 */
namespace CCFinder.Tests
{
    using System;
    using System.Collections.Generic;
// ReSharper disable UnusedMember.Global
// ReSharper restore UnusedMember.Global

    using AbCommons;
    using AbCommons.Internet;
    using AbCommons.Tests;


    using NUnit.Framework;
    using Smideo;


    [TestFixture]
    internal class DefaultTestFixture
    {
        #region Fields

        /// <summary>
        /// Field initializers run when the fixture object is built, so these values are captured
        /// from C once, before Setup or any test runs.
        /// </summary>
        private string appName = C.S.AppName;

        private AbFlexTrans.AbFlexTrans abflextrans = C.aft;

        private float versionFloat = C.Version;

        private string version = C.S.AppVersion;

        private string year = C.S.Year;

        #endregion Fields

        #region Static Fields

        /// <summary>
        /// Static, so entries added during PadFileVersionTest and UpdateXmlVersionTest survive
        /// across tests and are still present for TearDown; nothing in this fixture clears it.
        /// </summary>
        public static Dictionary<string, string> Problems = new Dictionary<string, string>();

        #endregion Static Fields

        #region Public Methods and Operators

        [TestFixtureSetUp]
        public void Setup()
        {
        }

        #endregion Public Methods and Operators

        #region Methods
        [Test]
        public void AppInitializedTest()
        {
            Assert.NotNull(C.L);
            // Compares with the literal app name, so settings that load but hold another name also
            // fail.
            Assert.True("Smideo" == C.S.AppName, "Settings don't seem to be initialized!");
            Assert.True(!string.IsNullOrEmpty(C.Affiliate), "Affiliate may not be empty");
        }

        [Test]
        public void SettingsCompleteTest()
        {
            Assert.IsNotEmpty(C.S.AppName, "AppName should not be empty");
            Assert.IsNotEmpty(C.S.AppVersion, "AppVersion should not be empty");
        }

        [Test]
        public void FilesThereTest()
        {
            // Wrapping the call in a delegate lets Assert.DoesNotThrow catch any exception and
            // report it with the message below.
            TestDelegate t = delegate
                {
                    C.CheckIfAllFilesAreThere();
                };
            Assert.DoesNotThrow(t, "Some (un)needed files are (not) present!");
        }

        [Test]
        public void PadFileVersionTest()
        {
            AbFlexTrans.Tests.UnitTestHelper.CheckValidityOfPadFiles(ref Problems, version, year, appName, abflextrans);
        }
        [Test]
        public void UpdateXmlVersionTest()
        {
            // The update location is built from appName, so a wrong AppName setting sends the
            // check to a different path.
            AbCommons.Tests.UnitTestHelperBase.ReportUpdateXmlProblems(ref Problems, versionFloat, string.Format(@"http://updates.example/updatedata/v2/{0}/UpdateInfo.xml", appName));
        }

        [Test]
        public void YoutubeStillWorksTest()
        {
        }


        [TestFixtureTearDown]
        public void TearDown()
        {
            // Runs once after the fixture's tests and depends on them having filled Problems.
            AbCommons.Tests.UnitTestHelperBase.ReportPadProblems(version, year, Problems);
        }


        #endregion
    }
}
