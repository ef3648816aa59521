/*
 * Keeps the path of an XML log and can strip characters that XML does not allow. Read is virtual
 * and does nothing here.
 */
using System.Text.RegularExpressions;

namespace LogViewer
{
    public class XmlLogReader
    {
        public XmlLogReader(string xmlFilename)
        {
            XmlFilename = xmlFilename;
        }

        public string XmlFilename { get; protected set; }

        public static string RemoveInvalidXmlChars(string xml)
        {
            // Drops characters outside the XML ranges and any unpaired high or low surrogate.
            // Proper surrogate pairs are kept.
            string invalidCharsPattern = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]|[\uD800-\uDBFF](?![\uDC00-\uDFFF])|(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]";
            return Regex.Replace(xml, invalidCharsPattern, string.Empty);
        }

        public virtual void Read()
        {
        }
    }
}
