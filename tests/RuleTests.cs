/*
 * Checks two rules directly. Zip runs its action before zipping and replaces an earlier zip. The
 * URL override is read from the registry per tool name and comes back as an empty string when it
 * is absent.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using FSSupportDataCollector.ReportDetails;
using WebServices;
using Xunit;

namespace FSSupportTool.Tests
{
    public class RuleTests
    {
        [Fact]
        public void Zip_RunsTheActionFirstAndReplacesAnOlderZip()
        {
            var report = new Report();
            report.Initialize(Ui.NewFolder());

            // The first zip holds only first.txt; the second call must replace it with a zip
            // holding both files.
            report.Zip(() => File.WriteAllText(Path.Combine(report.RootPath, "first.txt"), ""));
            report.Zip(() => File.WriteAllText(Path.Combine(report.RootPath, "second.txt"), ""));

            using(ZipArchive zip = ZipFile.OpenRead(report.ZipDirPath))
            {
                // Both names show that the second zip was made after the second action, over the
                // first one.
                Assert.Equal(new[] { "first.txt", "second.txt" }, zip.Entries.Select(entry => entry.FullName).OrderBy(name => name));
            }
        }

        [Fact]
        public void UrlOverride_IsTheRegistryValueOrEmpty()
        {
            Ui.SetUrlOverride("http://127.0.0.1:1");
            Assert.Equal("http://127.0.0.1:1", UrlHelper.GetUrlOverride("FSSupportTool"));
            // A tool name with no value under the key gives an empty string, not null.
            Assert.Equal("", UrlHelper.GetUrlOverride("OtherTool"));

            // Null deletes the whole key, so the lookup below has nothing to read and falls back
            // to empty.
            Ui.SetUrlOverride(null);
            Assert.Equal("", UrlHelper.GetUrlOverride("FSSupportTool"));
        }
    }
}
