/*
 * Reads <jobId>.files.xml from a folder and collects every file element at any depth into Files,
 * clearing the previous contents on each Read.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using LogTransforms;

namespace LogViewer {
    public class XmlFilesReader : XmlLogReader {
        public XmlFilesReader(string filePath, string jobId) : base(Path.Combine(filePath, jobId + ".files.xml")) {
            Files = new List<XElement>();
        }

        public List<XElement> Files { get; private set; }

        public override void Read() {
            Files.Clear();

            XDocument doc = null;
            try {
                // Malformed XML is logged and the raw text re-parsed after RemoveInvalidXmlChars;
                // other load errors, such as a missing file, propagate.
                doc = XDocument.Load(XmlFilename);
            } catch (XmlException e) {
                ErrorHelper.WriteToEventLog(e);
                using (var sr = new StreamReader(XmlFilename))
                    doc = XDocument.Parse(RemoveInvalidXmlChars(sr.ReadToEnd()));
            }

            // The elements keep their parents, which the save code uses for the path attribute.
            var files = from x in doc.Root.Descendants("file")
                        select x;
            Files.AddRange(files);
        }
    }
}
