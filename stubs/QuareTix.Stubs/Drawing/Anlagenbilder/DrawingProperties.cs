// Stand-in for the QuareTix.Drawing.Anlagenbilder library: drawing options and the plant resources.
using System.IO;
using System.Xml;
using QuareTix.GeoTSol.Themes;

namespace QuareTix.Drawing.Anlagenbilder
{
    /// <summary>
    /// Reads plant drawings (&lt;anlage&gt;.xml) from the folder and symbols (&lt;type&gt;.xml) from its
    /// style subfolder.
    /// </summary>
    public class FileResourceLoader
    {
        public FileResourceLoader(string folder, string style) { Folder = folder; Style = style; }
        public string Folder { get; }
        public string Style { get; }

        public XmlDocument LoadAnlage(string anlage)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Folder, anlage + ".xml"));
            return doc;
        }

        /// <summary>
        /// The symbol's root element, or null when the style has no symbol for the type.
        /// </summary>
        public XmlElement LoadSymbol(string typ)
        {
            string datei = Path.Combine(Folder, Style, typ + ".xml");
            if (!File.Exists(datei)) return null;
            var doc = new XmlDocument();
            doc.Load(datei);
            return doc.DocumentElement;
        }
    }

    public class DrawingProperties
    {
        public FileResourceLoader ResourceLoader { get; set; }
        public bool DesignMode { get; set; }
        public string WaermequellenTyp { get; set; }
        public int AnteilNT { get; set; }
        public bool MitPhotovoltaik { get; set; }
        public Theme Styles { get; set; }
    }
}
