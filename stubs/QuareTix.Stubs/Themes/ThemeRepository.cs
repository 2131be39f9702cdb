// Stand-in for the QuareTix.GeoTSol.Themes library: the two drawing themes.
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Themes
{
    public enum ThemeType { TSOL, GeoTSOL }

    public class Theme
    {
    }

    public static class ThemeRepository
    {
        public static Dictionary<ThemeType, Theme> Themes { get; } = new Dictionary<ThemeType, Theme>
        {
            { ThemeType.TSOL, new Theme() },
            { ThemeType.GeoTSOL, new Theme() },
        };
    }
}
