using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace LogTransforms {
    /// <summary>
    /// One compiled stylesheet. The stylesheets ship next to the exe.
    /// </summary>
    public class XslTransformer {
        private static readonly string XslFolder = AppDomain.CurrentDomain.BaseDirectory;

        private readonly XslCompiledTransform transform = new XslCompiledTransform();

        public XslTransformer(string xslFilename) {
            transform.Load(xslFilename);
        }

        /// <summary>
        /// The summary page shown in the window. Parameter: date.
        /// </summary>
        public static string HtmlSummaryOnlyFormatFile => Path.Combine(XslFolder, "HtmlSummaryOnlyFormat.xsl");

        /// <summary>
        /// The head of the HTML report. Its output ends with the end of the events table.
        /// </summary>
        public static string HtmlInteractiveFormatFile => Path.Combine(XslFolder, "HtmlInteractiveFormat.xsl");

        public static class SupportXsl {
            public static string HtmlEventsFormat => Path.Combine(XslFolder, "HtmlEventsFormat.xsl");
            public static string TextSummaryFormat => Path.Combine(XslFolder, "TextSummaryFormat.xsl");
            public static string TextEventsFormat => Path.Combine(XslFolder, "TextEventsFormat.xsl");
        }

        /// <summary>
        /// A missing input file, or one in a missing folder, throws FileNotFoundException naming
        /// that file.
        /// </summary>
        public void Transform(string xmlFilename, Dictionary<string, string> arguments, Stream output) {
            if (!File.Exists(xmlFilename))
                throw new FileNotFoundException(string.Format("Could not find file '{0}'.", xmlFilename), xmlFilename);
            using (var input = XmlReader.Create(File.OpenRead(xmlFilename), new XmlReaderSettings { CloseInput = true }))
                Transform(input, arguments, output);
        }

        /// <summary>
        /// Several transforms may write into one stream, so the stream stays open and no
        /// byte-order mark is written.
        /// </summary>
        public void Transform(XmlReader input, Dictionary<string, string> arguments, Stream output) {
            var argumentList = new XsltArgumentList();
            if (arguments != null)
                foreach (var argument in arguments)
                    argumentList.AddParam(argument.Key, string.Empty, argument.Value);

            var settings = transform.OutputSettings.Clone();
            settings.Encoding = new UTF8Encoding(false);
            settings.CloseOutput = false;
            using (var writer = XmlWriter.Create(output, settings))
                transform.Transform(input, argumentList, writer);
        }
    }
}
