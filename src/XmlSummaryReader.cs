/*
 * Reads a job's summary XML in two ways. An XSL transform writes an HTML page to a new temp file,
 * and the XML is also loaded to collect info, error and warning elements and the root's language
 * attribute. Each Read resets the lists and calls Dispose first, which deletes the previous temp
 * page. Errors of type "exception" are added after the other errors, and only when
 * IncludeExceptions is set.
 */
using LogTransforms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace LogViewer
{
    public sealed class XmlSummaryReader : XmlLogReader, IDisposable
    {
        private readonly XslTransformer summaryTransformer = null;

        /// <summary>
        /// For example, filePath "C:\logs" and jobId "42" give "C:\logs\42.summary.xml".
        /// </summary>
        public XmlSummaryReader(string filePath, string jobId, string xslFilename)
            :
            base(Path.Combine(filePath, jobId + ".summary.xml"))
        {
            summaryTransformer = new XslTransformer(xslFilename);
        }

        public string SummaryContentFile { get; private set; }

        public List<XElement> Errors { get; private set; }

        public List<XElement> Info { get; private set; }

        public List<XElement> Warnings { get; private set; }

        public string Language { get; private set; }

        public bool IncludeExceptions { get; set; }

        public override void Read()
        {
            Errors = new List<XElement>();
            Info = new List<XElement>();
            Warnings = new List<XElement>();
            // Deletes the page of an earlier call.
            Dispose();

            // The GUID gives each call its own file name, so pages from separate readers don't
            // collide.
            string sfile = String.Format("tmp{0}{1}", Guid.NewGuid(), ".html");
            // Passes the summary file's creation date, in long date form, to the stylesheet as
            // "date".
            var arguments = new Dictionary<string, string>() { { "date", File.GetCreationTime(XmlFilename).ToLongDateString() } };

            SummaryContentFile = Path.Combine(Path.GetTempPath(), sfile);
            using (FileStream fs = File.Create(SummaryContentFile))
            {
                summaryTransformer.Transform(XmlFilename, arguments, fs);
            }

            var x = XDocument.Load(XmlFilename);

            if (x.Root == null)
                throw new Exception(string.Format("Root element is missing from file '{0}'", XmlFilename));

            var langAttribute = x.Root.Attribute("language");
            // When the attribute is absent, Language keeps the value from an earlier Read.
            if (langAttribute != null)
                Language = langAttribute.Value;

            var info = from r in x.Root.Descendants("info") select r;
            Info.AddRange(info);

            // Error elements without a type attribute are never collected, even when
            // IncludeExceptions is set.
            var errors = from r in x.Root.Descendants("error")
                         let attribute = r.Attribute("type")
                         where attribute != null && attribute.Value != "exception"
                         select r;
            Errors.AddRange(errors);

            if (IncludeExceptions)
            {
                errors = from r in x.Root.Descendants("error")
                         let attribute = r.Attribute("type")
                         where attribute != null && attribute.Value == "exception"
                         select r;
                Errors.AddRange(errors);
            }

            var warnings = from r in x.Root.Descendants("warning") select r;
            Warnings.AddRange(warnings);
        }

        public void Dispose()
        {
            // File.Exists is false for a null path, so Dispose does nothing before the first Read.
            if (File.Exists(SummaryContentFile))
            {
                File.Delete(SummaryContentFile);
            }
        }
    }
}
