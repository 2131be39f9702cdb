/*
 * Declares what an Anlagen editor view offers: the list of Anlagen and the selected one, the
 * picture size to render for, bitmap and status display, and read-write option flags.
 */
using System.Collections.Generic;
using System.Drawing;
using QuareTix.Drawing;
using QuareTix.GeoTSol.Models;
using QuareTix.GeoTSol.Wartung.Properties;

namespace QuareTix.GeoTSol.Wartung.Anlageneditor
{
    interface IAnlagenEditorView
    {
        void SetAnlagen(IList<string> anlagen);
        string SelectedAnlage { get; }
        Size2D PictureSize { get; }
        void ShowAnlage(Bitmap bmp);
        bool DesignModus { get; set; }

        bool ClassicMode { get; set; }
        WaermequellenTyp Waermequelle { get; set; }

        int AnteilNT { get; set; }
        bool MitPhotovoltaik { get; set; }

        /// <summary>
        /// Takes the status text together with a paper-space rectangle.
        /// </summary>
        void ShowStatus(string status, Rect2D paperSpace);
    }
}
