// Stand-in for the QuareTix.GeoTSol.Themes library: the two drawing themes.
using System.Collections.Generic;
using System.Drawing;

namespace QuareTix.GeoTSol.Themes
{
    public enum ThemeType { TSOL, GeoTSOL }

    /// <summary>
    /// The colours and the font a plant drawing uses.
    /// </summary>
    public class Theme
    {
        public Color Linie { get; set; }
        public Color Fuellung { get; set; }
        public Color Leitung { get; set; }
        public Color Port { get; set; }
        public Color Punkt { get; set; }
        public Color Auswahl { get; set; }
        public Color Text { get; set; }
        public Font Schrift { get; set; }
    }

    public static class ThemeRepository
    {
        public static Dictionary<ThemeType, Theme> Themes { get; } = new Dictionary<ThemeType, Theme>
        {
            {
                ThemeType.TSOL, new Theme
                {
                    Linie = Color.Black, Fuellung = Color.Gainsboro, Leitung = Color.Navy, Port = Color.Black,
                    Punkt = Color.DimGray, Auswahl = Color.Red, Text = Color.Black,
                    Schrift = new Font(FontFamily.GenericSansSerif, 8f)
                }
            },
            {
                ThemeType.GeoTSOL, new Theme
                {
                    Linie = Color.DarkSlateGray, Fuellung = Color.Honeydew, Leitung = Color.DarkOrange, Port = Color.SeaGreen,
                    Punkt = Color.SteelBlue, Auswahl = Color.Magenta, Text = Color.DarkSlateGray,
                    Schrift = new Font(FontFamily.GenericSerif, 9f, FontStyle.Bold)
                }
            },
        };
    }
}
