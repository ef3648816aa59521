/*
 * Loads the report's branding once per process. The first access to Instance runs the private
 * constructor, which deserializes OemResources.xml from the exe's folder into an OemResourceSet;
 * callers then read entries from Resources.Email.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace LogTransforms {
    /// <summary>
    /// The report's branding, read from OemResources.xml next to the exe.
    /// </summary>
    public sealed class OemResources {
        private OemResources() {
            // A missing or malformed file throws during the type's static initialization, so every
            // access to Instance then throws TypeInitializationException.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OemResources.xml");
            using (var stream = File.OpenRead(file))
                Resources = (OemResourceSet)new XmlSerializer(typeof(OemResourceSet)).Deserialize(stream);
        }

        public static OemResources Instance { get; } = new OemResources();

        public OemResourceSet Resources { get; private set; }
    }

    [XmlRoot("OemResources")]
    public class OemResourceSet {
        [XmlElement("Email")]
        public List<OemEmailResources> Email { get; set; }
    }

    public class OemEmailResources {
        public string reportEmailFooterCompanyAddress { get; set; }
        public string reportEmailFooterLogoUrl { get; set; }
        public string reportEmailHeaderLogoUrl { get; set; }
    }
}
