// Stand-in for the QuareTix.Drawing.Anlagenbilder library: plant drawings and their editing.
using System;
using System.Collections.Generic;
using System.Xml;
using QuareTix.GeoTSol.Themes;

namespace QuareTix.Drawing.Anlagenbilder
{
    public class FileResourceLoader
    {
        public FileResourceLoader(string folder, string style) { Folder = folder; Style = style; }
        public string Folder { get; }
        public string Style { get; }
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

    public class DrawingComponent
    {
        public Point2D Position { get; set; }
        public void Move(Point2D delta) => throw new NotImplementedException();
    }

    public class DrawingPort
    {
        public string FullName { get; set; }
        public Point2D Position { get; set; }
        public void Move(Point2D delta) => throw new NotImplementedException();
    }

    public class DrawingConnection
    {
        public IList<Point2D> IntermediatePoints { get; } = new List<Point2D>();
        public void MoveFocusedPoint(Point2D delta) => throw new NotImplementedException();
    }

    public class HitTestInfo
    {
        public HitTestInfo(Point2D position) { Position = position; }
        public Point2D Position { get; }
        public bool ComponentSelected => Component != null;
        public DrawingComponent Component { get; set; }
        public bool PortSelected => Port != null;
        public DrawingPort Port { get; set; }
        public bool IntermediatePointSelected => IntermediatePoint.Item1 != null;
        public (DrawingConnection, int) IntermediatePoint { get; set; } = (null, -1);
    }

    public class DrawingPlant
    {
        public DrawingProperties Properties { get; set; }
        public DrawingComponent SelectedComponent { get; set; }
        public DrawingPort SelectedPort { get; set; }
        public (DrawingConnection connection, int pos) SelectedIntermediatePoint { get; set; } = (null, -1);
        public string AnlageID { get; set; }
        public void PrepareDraw() => throw new NotImplementedException();
        public void ReloadResources() => throw new NotImplementedException();
        public void HitTest(HitTestInfo info) => throw new NotImplementedException();
        public void DeselectAll() => throw new NotImplementedException();
        public Rect2D GetBounds() => throw new NotImplementedException();
        public void Draw(DrawingContext dc) => throw new NotImplementedException();
    }

    public static class DrawingPlantSerializer
    {
        public static DrawingPlant Load(string anlage, DrawingProperties properties) => throw new NotImplementedException();
        public static XmlDocument GetXml(DrawingPlant plant) => throw new NotImplementedException();
    }
}
