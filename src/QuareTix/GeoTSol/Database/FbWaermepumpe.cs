/*
 * A heat pump product and its measured test points, kept in the XML extended properties that
 * PostgresDatabase stores with each product. Before storing, WriteExtendedProperties mirrors the
 * typed fields into that XML, and after loading, ReadExtendedProperties rebuilds them from it, so
 * both must agree on element and attribute names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace QuareTix.GeoTSol.Database
{
    public enum Leistungsstufe { Min, Nenn, Max }

    /// <summary>
    /// A measured test point of a heat pump: temperatures in degC, powers in W.
    /// </summary>
    public class FbPruefpunkt
    {
        public double T_Quelle { get; set; }
        public double T_Senke { get; set; }
        public double P_Heizen { get; set; }
        public double P_Antrieb { get; set; }
        public Leistungsstufe Leistungsstufe { get; set; } = Leistungsstufe.Nenn;
    }

    public class FbWaermepumpe : FbProduct
    {
        public List<FbPruefpunkt> Pruefpunkte { get; set; } = new List<FbPruefpunkt>();
        public string Typ { get; set; }
        public string Kaeltemittel { get; set; }
        public double KaeltemittelMenge { get; set; }

        /// <summary>
        /// The operating map, computed from the current test points.
        /// </summary>
        public WpBetriebspunkte Betriebspunkte => new WpBetriebspunkte(Pruefpunkte);

        #region Erweiterte Eigenschaften

        /// <summary>
        /// Called by PostgresDatabase.UpdateProduct on every save, even when the extended
        /// properties are not going to be stored.
        /// </summary>
        internal override void WriteExtendedProperties()
        {
            // A null text leaves its element out, so it reads back as null.
            ExtendedProperties.SetElementValue("Typ", Typ);
            ExtendedProperties.SetElementValue("Kaeltemittel", Kaeltemittel);
            ExtendedProperties.SetElementValue("KaeltemittelMenge", KaeltemittelMenge);
            // Drops the previous block so repeated writes leave exactly one Pruefpunkte element;
            // each point becomes one element with five attributes, with the level written by name.
            ExtendedProperties.Element("Pruefpunkte")?.Remove();
            ExtendedProperties.Add(new XElement("Pruefpunkte", Pruefpunkte.Select(p => new XElement("Pruefpunkt",
                new XAttribute("T_Quelle", p.T_Quelle),
                new XAttribute("T_Senke", p.T_Senke),
                new XAttribute("P_Heizen", p.P_Heizen),
                new XAttribute("P_Antrieb", p.P_Antrieb),
                new XAttribute("Leistungsstufe", p.Leistungsstufe)))));
        }

        internal override void ReadExtendedProperties()
        {
            Typ                 = (string)ExtendedProperties.Element("Typ");
            Kaeltemittel        = (string)ExtendedProperties.Element("Kaeltemittel");
            // A missing quantity reads as 0.
            KaeltemittelMenge   = (double?)ExtendedProperties.Element("KaeltemittelMenge") ?? 0;
            // Without a Pruefpunkte element the list is empty; each point needs all five
            // attributes, since the casts and Enum.Parse throw on a missing one or an unknown
            // level name.
            Pruefpunkte         = ExtendedProperties.Elements("Pruefpunkte").Elements("Pruefpunkt").Select(p => new FbPruefpunkt
            {
                T_Quelle        = (double)p.Attribute("T_Quelle"),
                T_Senke         = (double)p.Attribute("T_Senke"),
                P_Heizen        = (double)p.Attribute("P_Heizen"),
                P_Antrieb       = (double)p.Attribute("P_Antrieb"),
                Leistungsstufe  = (Leistungsstufe)Enum.Parse(typeof(Leistungsstufe), (string)p.Attribute("Leistungsstufe")),
            }).ToList();
        }

        #endregion
    }
}
