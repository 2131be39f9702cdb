// Stand-in for the QuareTix.Drawing library: the drawing context that maps paper space onto a bitmap.
using System;
using System.Drawing;

namespace QuareTix.Drawing
{
    public class DrawingContext
    {
        public DrawingContext(YRichtung yRichtung) { YRichtung = yRichtung; }

        public YRichtung YRichtung { get; }
        public Rect2D Paper { get; set; }
        public Rect2D View { get; set; }
        public Size2D Screen { get; set; }

        public Point2D ScreenToPaper(Point2D screen) => throw new NotImplementedException();
        public void BeginDraw() => throw new NotImplementedException();
        public void Clear(Color color) => throw new NotImplementedException();
        public Bitmap EndDraw() => throw new NotImplementedException();
    }
}
