/*
 * Tests for ReleaseUpdate. TryParse reads VERSION, DOWNLOAD_PAGE and FILE_NAME from an update
 * reply, and IsNewerThan compares the parsed version with the running one.
 */
using RalmeRo;
using Xunit;

namespace RalmeRo.Tests.Config
{
    public class ReleaseUpdateTests
    {
        [Fact]
        public void ReplyIsParsed()
        {
            Assert.True(ReleaseUpdate.TryParse("VERSION = \"1.4.2\"\nDOWNLOAD_PAGE = \"https://updates.example/ralmero\"\nFILE_NAME = \"RalmeRo-1.4.2.zip\"\n", out ReleaseUpdate release));
            Assert.Equal("1.4.2", release.DisplayVersion);
            Assert.Equal("https://updates.example/ralmero", release.DownloadPage.AbsoluteUri);
            Assert.Equal("RalmeRo-1.4.2.zip", release.FileName);
        }

        /// <summary>
        /// A reply is refused when the keys are missing, when the page is a relative path or when
        /// the version is not numeric.
        /// </summary>
        [Theory]
        [InlineData("<html>Not found</html>")]
        [InlineData("VERSION = \"1.4\"\nDOWNLOAD_PAGE = \"/ralmero\"\nFILE_NAME = \"a.zip\"")]
        [InlineData("VERSION = \"new\"\nDOWNLOAD_PAGE = \"https://updates.example/\"\nFILE_NAME = \"a.zip\"")]
        public void BadReplyIsRejected(string raw)
        {
            Assert.False(ReleaseUpdate.TryParse(raw, out _));
        }

        [Theory]
        [InlineData("1.4.1", "1.4.0.0", true)]
        [InlineData("1.4.0.0", "1.4.0.0", false)]
        [InlineData("1.3.9", "1.4.0.0", false)]
        public void OnlyAStrictlyNewerReleaseIsNewer(string latest, string current, bool newer)
        {
            Assert.True(ReleaseUpdate.TryParse("VERSION = \"" + latest + "\"\nDOWNLOAD_PAGE = \"https://updates.example/\"\nFILE_NAME = \"a.zip\"", out ReleaseUpdate release));
            Assert.Equal(newer, release.IsNewerThan(current));
        }
    }
}
