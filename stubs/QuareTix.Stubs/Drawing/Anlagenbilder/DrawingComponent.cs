// Stand-in for the QuareTix.Drawing.Anlagenbilder library: the parts of a plant drawing.
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace QuareTix.Drawing.Anlagenbilder
{
    /// <summary>
    /// A component of the plant; its class names its type (the XML's typ attribute).
    /// </summary>
    public class DrawingComponent
    {
        public string Name { get; set; }
        public Point2D Position { get; set; }
        public Size2D Size { get; set; }
        /// <summary>
        /// Empty: always shown. Otherwise names separated by blanks, one of which must hold: a
        /// WaermequellenTyp name, NT (AnteilNT > 0), HT (AnteilNT &lt; 100) or PV (MitPhotovoltaik).
        /// </summary>
        public string Bedingung { get; set; } = "";
        /// <summary>
        /// Set by PrepareDraw from the condition.
        /// </summary>
        public bool Sichtbar { get; internal set; } = true;
        public List<DrawingPort> Ports { get; } = new List<DrawingPort>();
        /// <summary>
        /// The symbol of the resource loader's style, or null for a box with the type name.
        /// </summary>
        internal XmlElement Symbol { get; set; }
        public Rect2D Bounds => new Rect2D(Position, Size);

        public void Move(Point2D delta) => Position += delta;
    }

    public class Waermepumpe : DrawingComponent { }
    public class Erdsonde : DrawingComponent { }
    public class Erdkollektor : DrawingComponent { }
    public class Brunnen : DrawingComponent { }
    public class Luftwaermetauscher : DrawingComponent { }
    public class Pufferspeicher : DrawingComponent { }
    public class Trinkwasserspeicher : DrawingComponent { }
    public class Fussbodenheizung : DrawingComponent { }
    public class Heizkoerper : DrawingComponent { }
    public class Photovoltaik : DrawingComponent { }

    /// <summary>
    /// A connection point on a component; its offset is relative to the component's top left, so it
    /// moves with the component.
    /// </summary>
    public class DrawingPort
    {
        public DrawingPort(DrawingComponent component, string name, Point2D offset)
        {
            Component = component;
            Name = name;
            Offset = offset;
        }

        public DrawingComponent Component { get; }
        public string Name { get; }
        public string FullName => Component.Name + "." + Name;
        public Point2D Offset { get; set; }

        public Point2D Position
        {
            get => Component.Position + Offset;
            set => Offset = new Point2D(value.X - Component.Position.X, value.Y - Component.Position.Y);
        }

        public void Move(Point2D delta) => Offset += delta;
    }

    /// <summary>
    /// A pipe or cable from one port to another through its intermediate points.
    /// </summary>
    public class DrawingConnection
    {
        public DrawingPort Von { get; set; }
        public DrawingPort Nach { get; set; }
        public IList<Point2D> IntermediatePoints { get; } = new List<Point2D>();
        /// <summary>
        /// Index of the selected intermediate point, -1 for none (set through the plant's selection).
        /// </summary>
        public int FocusedPoint { get; internal set; } = -1;
        public IEnumerable<Point2D> Verlauf => new[] { Von.Position }.Concat(IntermediatePoints).Concat(new[] { Nach.Position });

        public void MoveFocusedPoint(Point2D delta) => IntermediatePoints[FocusedPoint] += delta;
    }
}
