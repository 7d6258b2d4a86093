/*
 * Checks the extension rules and the way a session gets its targets. Two rules objects are used:
 * one read from the rules file named in the settings, found next to the executable, and one read
 * from a small temporary file.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mole.Properties;
using Xunit;

namespace Mole.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// The rules file is found by its settings name under the startup path.
        /// </summary>
        private readonly FileExtensions _shipped = new FileExtensions(Application.StartupPath + "\\" + Settings.Default.FileExtensionSettings);

        [Fact]
        public void IsMatchNeedsTheQueryUnderTheSameTypeOrAStarRuleForTheExtension()
        {
            // A query listed under the given type matches whatever the extension is: .exe with PNG
            // data still matches under image, and the type matches in any letter case.
            Assert.True(_shipped.isMatch(".exe", "EXECUTABLE", "PE32+ executable (GUI) x86-64, for MS Windows"));
            Assert.True(_shipped.isMatch(".exe", "image", "PNG image data, 16 x 16"));
            // PNG data is not listed under EXECUTABLE, so .png fails there.
            Assert.False(_shipped.isMatch(".png", "EXECUTABLE", "PNG image data, 16 x 16"));
            Assert.False(_shipped.isMatch(".html", "IMAGE", "HTML document, ASCII text"));

            string path = Path.GetTempFileName();
            // Three lines: a header starting with '#', a star rule for js, and a png rule that has
            // a trailing '#' comment.
            File.WriteAllLines(path, new[] { "# Type,Extension,Query", "SCRIPT,js,*", "IMAGE,.png,PNG image data # comment" });
            FileExtensions rules = new FileExtensions(path);
            File.Delete(path);
            // Only the SCRIPT line ends up in FileCfg; the header and the line with the '#'
            // comment are both left out.
            Assert.Single(rules.FileCfg);
            // The extension ".JS" matches the rule "js", so the letter case and the leading dot do
            // not matter, and '*' accepts any description.
            Assert.True(rules.isMatch(".JS", "SCRIPT", "ASCII text"));
            // The star rule belongs to js alone, so .txt does not match it.
            Assert.False(rules.isMatch(".txt", "SCRIPT", "ASCII text"));
        }

        [Fact]
        public void MismatchOnlyWhenBothTypeAndExtensionAreKnownButNoRulePairsThem()
        {
            Assert.False(_shipped.ExtensionMisMatch(".exe", "PE32 executable (console) Intel 80386"));
            Assert.False(_shipped.ExtensionMisMatch(".JPG", "JPEG image data, JFIF standard 1.01"));
            Assert.True(_shipped.ExtensionMisMatch(".exe", "PNG image data, 16 x 16"));
            Assert.True(_shipped.ExtensionMisMatch(".jpg", "Zip archive data, at least v2.0 to extract"));
            // As the test name says, a mismatch needs both sides to be known; here the HTML
            // description, and at the next line the .dat extension, have no rule.
            Assert.False(_shipped.ExtensionMisMatch(".exe", "HTML document, ASCII text"));
            Assert.False(_shipped.ExtensionMisMatch(".dat", "PNG image data, 16 x 16"));
        }

        [Fact]
        public void SessionTargetsComeFromTheTextLinesOrTheHostsOfTheList()
        {
            UrlSession session = new UrlSession();
            // Targets are trimmed and blank lines are dropped.
            session.SetUrlSession("p", " http://a.test/ \r\n\r\nhttp://b.test/\n");
            Assert.Equal(new[] { "http://a.test/", "http://b.test/" }, session.UrlTargets);

            // The list form takes each Host, keeps duplicates, and leaves UrlComplete empty.
            session.SetUrlSession("p", new List<UrlCheck> { new UrlCheck { Host = "a.test" }, new UrlCheck { Host = "a.test" } });
            Assert.Equal(new[] { "a.test", "a.test" }, session.UrlTargets);
            Assert.Empty(session.UrlComplete);
        }
    }
}
