// Stand-in for the NinjaTrader 8 platform's drawing tools (NinjaTrader.NinjaScript.DrawingTools):
// the objects on a chart, by tag and anchors, and the Draw calls that put them there. Nothing is
// rendered.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui.Tools;

namespace NinjaTrader.NinjaScript.DrawingTools
{
    public class ChartAnchor
    {
        public DateTime Time { get; set; }
        public double Price { get; set; }
        public bool IsNinjaScriptDrawn { get; set; }

        public override string ToString()
        {
            return Time.ToString("yyyy-MM-dd HH:mm") + " @ " + Price;
        }
    }

    public interface IDrawingTool
    {
        string Tag { get; }
        ChartAnchor[] Anchors { get; }
        bool IsLocked { get; set; }
    }

    public abstract class DrawingTool : IDrawingTool
    {
        protected DrawingTool(string tag, params ChartAnchor[] anchors)
        {
            Tag = tag;
            Anchors = anchors;
        }

        public string Tag { get; private set; }
        public ChartAnchor[] Anchors { get; private set; }
        public bool IsLocked { get; set; }
    }

    public class Rectangle : DrawingTool
    {
        public Rectangle(string tag, ChartAnchor startAnchor, ChartAnchor endAnchor) : base(tag, startAnchor, endAnchor) { }

        public ChartAnchor StartAnchor { get { return Anchors[0]; } }
        public ChartAnchor EndAnchor { get { return Anchors[1]; } }
    }

    public class Text : DrawingTool
    {
        public Text(string tag, ChartAnchor anchor) : base(tag, anchor) { }

        public string DisplayText { get; set; }
    }

    /// <summary>
    /// Puts a new object into the owner's chart, locked and marked as drawn by a script, or, where
    /// one with that tag is there already, updates that one in place.
    /// </summary>
    public static class Draw
    {
        public static Rectangle Rectangle(NinjaScriptBase owner, string tag, bool isAutoScale, DateTime startTime, double startY,
            DateTime endTime, double endY, Brush brush, Brush areaBrush, int areaOpacity)
        {
            Rectangle rectangle = Find<Rectangle>(owner, tag)
                ?? Add(owner, new Rectangle(tag, new ChartAnchor { IsNinjaScriptDrawn = true }, new ChartAnchor { IsNinjaScriptDrawn = true }));
            rectangle.StartAnchor.Time = startTime;
            rectangle.StartAnchor.Price = startY;
            rectangle.EndAnchor.Time = endTime;
            rectangle.EndAnchor.Price = endY;
            return rectangle;
        }

        /// <summary>Text at the price y on the bar barsAgo bars back.</summary>
        public static Text Text(NinjaScriptBase owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset,
            Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
        {
            Text label = Find<Text>(owner, tag) ?? Add(owner, new Text(tag, new ChartAnchor { IsNinjaScriptDrawn = true }));
            label.DisplayText = text;
            label.Anchors[0].Time = owner.Time[barsAgo];
            label.Anchors[0].Price = y;
            return label;
        }

        private static T Find<T>(NinjaScriptBase owner, string tag) where T : class, IDrawingTool
        {
            return owner.DrawObjects.OfType<T>().FirstOrDefault(drawn => drawn.Tag == tag);
        }

        private static T Add<T>(NinjaScriptBase owner, T drawn) where T : IDrawingTool
        {
            drawn.IsLocked = true;
            owner.DrawObjects.Add(drawn);
            return drawn;
        }
    }
}
