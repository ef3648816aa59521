/*
 * Rebuilds a saved report in a memory stream. The head stylesheet writes the summary, and the
 * stream moves back over the head's closing markup. The events stylesheet then appends one warning
 * and one file, and the closing markup is written again. The HTML and text reports both go through
 * Save. The remaining classes check what SaveOptions hands the stylesheets, how Translator chooses
 * a language, and the shipped branding data.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using LogTransforms;
using LogViewer;
using Xunit;

namespace LogViewer.Tests {
    /// <summary>
    /// Save As and Print: the report's head, then each event written over the head's end, as
    /// SaveWorkerWork writes them.
    /// </summary>
    public class ReportTests {
        /// <summary>
        /// The closing markup is 40 characters, which is 40 bytes in UTF-8; the events must land
        /// before it.
        /// </summary>
        private const string HtmlPageEnd = "</td></tr></tbody></table></body></html>";

        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// head returns the head's output alone, captured before the events overwrite its tail.
        /// </summary>
        private static string Save(string headFormat, string eventsFormat, string pageEnd, out string head) {
            var options = new SaveOptions { Errors = true, Warnings = true, Files = true, FilesPath = @"C:\logs\Job.files.xml" };
            // Errors, Warnings and Files are set but Messages is not, which gives the asserted
            // "Shows: errors warnings files". A non-empty FilesPath adds the filesPath parameter.
            var parameters = options.GetXsltParameters();
            parameters.Add("date", "Monday, 7 December 2026");
            var email = OemResources.Instance.Resources.Email[0];
            parameters.Add("addressText", email.reportEmailFooterCompanyAddress);
            parameters.Add("footerLogoUrl", email.reportEmailFooterLogoUrl);
            parameters.Add("headerLogoUrl", email.reportEmailHeaderLogoUrl);

            string summaryFile = Path.Combine(DataFolder, "Job.summary.xml");
            var warning = XDocument.Load(summaryFile).Descendants("warning").First();
            var file = XDocument.Load(Path.Combine(DataFolder, "Job.files.xml")).Descendants("file").Last();
            var events = new XslTransformer(eventsFormat);

            using (var s = new MemoryStream()) {
                new XslTransformer(headFormat).Transform(summaryFile, parameters, s);
                head = Encoding.UTF8.GetString(s.ToArray());
                // Seeking -40 from the end of, say, a 1000-byte head puts the position at 960, so
                // the events overwrite the closing markup. For the text report pageEnd is empty,
                // and the seek leaves the position at the end.
                s.Seek(-pageEnd.Length, SeekOrigin.End);
                events.Transform(warning.CreateReader(), null, s);
                // The file element is wrapped in a root that also carries its folder's path
                // attribute, which the events stylesheet prints after the name, as in
                // "(C:\data\sub)".
                events.Transform(new XElement("root", file.Parent.Attribute("path"), file).CreateReader(), null, s);
                // StreamWriter's default UTF-8 adds no byte-order mark, and WriteLine ends the
                // report with Environment.NewLine, which the HTML assertion expects.
                using (var sw = new StreamWriter(s)) {
                    sw.WriteLine(pageEnd);
                    sw.Flush();
                    return Encoding.UTF8.GetString(s.ToArray());
                }
            }
        }

        [Fact]
        public void HtmlReportWritesEventsInsideTheEventsTable() {
            string head;
            string report = Save(XslTransformer.HtmlInteractiveFormatFile, XslTransformer.SupportXsl.HtmlEventsFormat, HtmlPageEnd, out head);

            // The head must end exactly with the closing markup, or the seek in Save would cut
            // into other content.
            Assert.EndsWith(HtmlPageEnd, head);
            Assert.Contains("Errors: 1, Warnings: 1, Messages: 2", head);
            Assert.Contains("Shows: errors warnings files</p>", head);
            Assert.Contains(@"Files log: C:\logs\Job.files.xml", head);
            Assert.Contains(OemResources.Instance.Resources.Email[0].reportEmailFooterCompanyAddress, head);
            Assert.EndsWith("<tr><td><div class=\"warning\">20 warning: Slow disk</div>"
                + "<div class=\"file\">35 file: b.txt (C:\\data\\sub)</div>" + HtmlPageEnd + Environment.NewLine, report);
            // No byte-order mark appears anywhere, even though three separate writers wrote into
            // the one stream.
            Assert.DoesNotContain('\uFEFF', report);
        }

        [Fact]
        public void TextReportWritesOneLineAnEventAfterTheHead() {
            string head;
            string report = Save(XslTransformer.SupportXsl.TextSummaryFormat, XslTransformer.SupportXsl.TextEventsFormat, string.Empty, out head);
            var lines = report.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            Assert.Contains("Errors: 1, Warnings: 1, Messages: 2", lines);
            Assert.Contains("Shows: errors warnings files", lines);
            // The last event's line ends with a line break and WriteLine(string.Empty) adds
            // another, so splitting yields two empty strings after the events.
            Assert.Equal(new[] { "20 warning: Slow disk", @"35 file: b.txt (C:\data\sub)", "", "" }, lines.Skip(lines.Length - 4));
        }
    }

    public class SaveOptionsTests {
        [Fact]
        public void FlagsAreOneOrZeroAndAnEmptyFilesPathIsLeftOut() {
            // Flags become the strings "1" or "0", and an empty FilesPath leaves the filesPath key
            // out entirely instead of passing an empty value.
            var options = new SaveOptions { Errors = true, Messages = true, FilesPath = string.Empty };
            var parameters = options.GetXsltParameters();

            Assert.Equal("1", parameters["showErrors"]);
            Assert.Equal("1", parameters["showMessages"]);
            Assert.Equal("0", parameters["showWarnings"]);
            Assert.Equal("0", parameters["showFiles"]);
            Assert.Equal("0", parameters["showExceptions"]);
            Assert.False(parameters.ContainsKey("filesPath"));
        }
    }

    public class LanguageTests {
        [Fact]
        public void GermanLogsGetGermanMessagesAndOthersEnglish() {
            // Translator.Instance is process-wide, so finally restores English for the tests that
            // follow.
            try {
                Translator.Instance.SetLanguage("de");
                Assert.Equal("Fehler", Translator.Instance.Translate("Error"));
                Translator.Instance.SetLanguage("de-AT");
                Assert.Equal("Der Dateityp .pdf wird nicht unterstützt.", string.Format(Translator.Instance.Translate("FileTypeNotSupported"), ".pdf"));
                Translator.Instance.SetLanguage("dev");
                Assert.Equal("Error", Translator.Instance.Translate("Error"));
            } finally {
                Translator.Instance.SetLanguage("en");
            }
        }

        [Fact]
        public void ShippedOemDataGivesTheReportsAddressAndLogos() {
            var email = OemResources.Instance.Resources.Email[0];

            Assert.False(string.IsNullOrEmpty(email.reportEmailFooterCompanyAddress));
            Assert.StartsWith("data:image/", email.reportEmailFooterLogoUrl);
            Assert.StartsWith("data:image/", email.reportEmailHeaderLogoUrl);
        }
    }
}
