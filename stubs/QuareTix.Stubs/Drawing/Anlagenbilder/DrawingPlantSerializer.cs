// Stand-in for the QuareTix.Drawing.Anlagenbilder library: reading and writing plant drawings.
using System;
using System.Linq;
using System.Xml;

namespace QuareTix.Drawing.Anlagenbilder
{
    /// <summary>
    /// A plant file: &lt;Anlage&gt; with &lt;Komponente typ name [bedingung] x y breite hoehe&gt; holding
    /// &lt;Port name x y&gt; (relative to the component), and &lt;Verbindung von nach&gt; (port full
    /// names) holding its &lt;Punkt x y&gt;. Numbers are written rounded to three decimals.
    /// </summary>
    public static class DrawingPlantSerializer
    {
        public static DrawingPlant Load(string anlage, DrawingProperties properties)
        {
            XmlElement root = properties.ResourceLoader.LoadAnlage(anlage).DocumentElement;
            var plant = new DrawingPlant { AnlageID = anlage, Properties = properties };
            foreach (XmlElement k in root.SelectNodes("Komponente"))
            {
                Type typ = typeof(DrawingComponent).Assembly.GetType(typeof(DrawingComponent).Namespace + "." + k.GetAttribute("typ"), true);
                var c = (DrawingComponent)Activator.CreateInstance(typ);
                c.Name = k.GetAttribute("name");
                c.Bedingung = k.GetAttribute("bedingung");
                c.Position = Punkt(k);
                c.Size = new Size2D(Zahl(k, "breite"), Zahl(k, "hoehe"));
                foreach (XmlElement p in k.SelectNodes("Port"))
                    c.Ports.Add(new DrawingPort(c, p.GetAttribute("name"), Punkt(p)));
                plant.Components.Add(c);
            }
            var ports = plant.Components.SelectMany(c => c.Ports).ToDictionary(p => p.FullName);
            foreach (XmlElement v in root.SelectNodes("Verbindung"))
            {
                var verbindung = new DrawingConnection { Von = ports[v.GetAttribute("von")], Nach = ports[v.GetAttribute("nach")] };
                foreach (XmlElement p in v.SelectNodes("Punkt"))
                    verbindung.IntermediatePoints.Add(Punkt(p));
                plant.Connections.Add(verbindung);
            }
            plant.ReloadResources();
            plant.PrepareDraw();
            return plant;
        }

        public static XmlDocument GetXml(DrawingPlant plant)
        {
            var doc = new XmlDocument();
            XmlElement root = Element(doc, "Anlage");
            foreach (DrawingComponent c in plant.Components)
            {
                XmlElement k = Element(root, "Komponente");
                k.SetAttribute("typ", c.GetType().Name);
                k.SetAttribute("name", c.Name);
                if (c.Bedingung != "") k.SetAttribute("bedingung", c.Bedingung);
                SetPunkt(k, c.Position);
                k.SetAttribute("breite", Text(c.Size.Width));
                k.SetAttribute("hoehe", Text(c.Size.Height));
                foreach (DrawingPort p in c.Ports)
                    SetPunkt(Element(k, "Port", p.Name), p.Offset);
            }
            foreach (DrawingConnection v in plant.Connections)
            {
                XmlElement e = Element(root, "Verbindung");
                e.SetAttribute("von", v.Von.FullName);
                e.SetAttribute("nach", v.Nach.FullName);
                foreach (Point2D p in v.IntermediatePoints)
                    SetPunkt(Element(e, "Punkt"), p);
            }
            return doc;
        }

        #region Hilfen
        private static XmlElement Element(XmlNode parent, string element, string name = null)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            var e = (XmlElement)parent.AppendChild(doc.CreateElement(element));
            if (name != null) e.SetAttribute("name", name);
            return e;
        }

        private static void SetPunkt(XmlElement e, Point2D p)
        {
            e.SetAttribute("x", Text(p.X));
            e.SetAttribute("y", Text(p.Y));
        }

        private static string Text(double zahl) => XmlConvert.ToString(Math.Round(zahl, 3));
        private static double Zahl(XmlElement e, string name) => XmlConvert.ToDouble(e.GetAttribute(name));
        private static Point2D Punkt(XmlElement e) => new Point2D(Zahl(e, "x"), Zahl(e, "y"));
        #endregion
    }
}
