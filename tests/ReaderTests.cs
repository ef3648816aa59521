/*
 * Checks the summary and files readers against the Job logs in the Data folder beside the test
 * binaries. The summary tests cover event counts, the language, the HTML page written to a file,
 * the effect of IncludeExceptions and the error for a missing summary. The files tests cover
 * nested folders and characters that XML forbids.
 */
using System;
using System.IO;
using System.Linq;
using LogTransforms;
using LogViewer;
using Xunit;

namespace LogViewer.Tests {
    public class ReaderTests {
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// A null folder means the shared Data folder; the missing-summary test passes a folder
        /// that does not exist.
        /// </summary>
        private static XmlSummaryReader SummaryReader(string folder = null) {
            return new XmlSummaryReader(folder ?? DataFolder, "Job", XslTransformer.HtmlSummaryOnlyFormatFile);
        }

        [Fact]
        public void SummaryReaderCountsEventsReadsLanguageAndWritesThePage() {
            using (var reader = SummaryReader()) {
                reader.Read();

                Assert.Equal(new[] { "Copy failed" }, reader.Errors.Select(x => x.Element("message").Value));
                Assert.Single(reader.Warnings);
                Assert.Equal(2, reader.Info.Count);
                Assert.Equal("de", reader.Language);

                string page = File.ReadAllText(reader.SummaryContentFile);
                // The expected date is computed from the file's creation time and the machine's
                // culture, because the page shows that time in long date form.
                Assert.Contains(File.GetCreationTime(reader.XmlFilename).ToLongDateString(), page);
                Assert.Contains("<td>Errors</td><td>1</td>", page);
                Assert.Contains("<td>Warnings</td><td>1</td>", page);
                Assert.Contains("<td>Messages</td><td>2</td>", page);
            }
        }

        [Fact]
        public void SummaryReaderListsExceptionsOnlyWithFullDetailAndNeverUntypedErrors() {
            using (var reader = SummaryReader()) {
                reader.IncludeExceptions = true;
                reader.Read();
                Assert.Equal(new[] { "Copy failed", "IOException at Copy" }, reader.Errors.Select(x => x.Element("message").Value));

                reader.IncludeExceptions = false;
                // Read runs again on the same reader and Errors drops back to one entry, so each
                // Read rebuilds the lists instead of adding to them.
                reader.Read();
                Assert.Single(reader.Errors);
            }
        }

        [Fact]
        public void MissingSummaryThrowsFileNotFoundNamingTheSummary() {
            using (var reader = SummaryReader(Path.Combine(DataFolder, "missing"))) {
                // Constructing the reader succeeds; only Read throws.
                var e = Assert.Throws<FileNotFoundException>(() => reader.Read());
                Assert.EndsWith(".summary.xml", e.FileName);
            }
        }

        [Fact]
        public void FilesReaderFindsFilesAtAnyDepthUnderTheirFolder() {
            var reader = new XmlFilesReader(DataFolder, "Job");
            reader.Read();
            // Read runs twice, yet only two files remain, so repeating Read does not duplicate
            // entries.
            reader.Read();

            Assert.Equal(new[] { @"C:\data", @"C:\data\sub" }, reader.Files.Select(x => x.Parent.Attribute("path").Value));
        }

        [Fact]
        public void FilesReaderDropsCharactersThatXmlForbids() {
            // A fresh temp folder keeps the shared Data folder untouched, and finally deletes it
            // with its contents even when the assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try {
                File.WriteAllText(Path.Combine(folder, "Job.files.xml"),
                    "<files><folder path=\"C:\\d\"><file><timestamp>1</timestamp><name>a\u0001.txt</name></file></folder></files>");
                var reader = new XmlFilesReader(folder, "Job");
                reader.Read();

                Assert.Equal("a.txt", reader.Files.Single().Element("name").Value);
            } finally {
                Directory.Delete(folder, true);
            }
        }
    }
}
