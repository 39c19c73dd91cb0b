// Stand-in for the NinjaTrader 8 platform's GUI types (NinjaTrader.Gui and its Tools and Chart
// namespaces, NinjaTrader.Custom): property-grid attributes, plot strokes, fonts, brush text, and
// a chart that holds bars and drawing objects and runs the indicators loaded onto it. Nothing is
// rendered.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Media;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.Gui
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CategoryOrderAttribute : Attribute
    {
        public CategoryOrderAttribute(string category, int order) { }
    }

    public enum PlotStyle
    {
        Bar,
        Line
    }

    public enum DashStyleHelper
    {
        Solid,
        DashDot
    }

    public class Stroke
    {
        public Stroke(Brush brush, DashStyleHelper dashStyleHelper, int width)
        {
            Brush = brush;
            DashStyleHelper = dashStyleHelper;
            Width = width;
        }

        public Brush Brush { get; set; }
        public DashStyleHelper DashStyleHelper { get; set; }
        public int Width { get; set; }
    }

    /// <summary>One plot of a script: its name and how it is drawn.</summary>
    public class Plot : Stroke
    {
        public Plot(Stroke stroke, PlotStyle plotStyle, string name) : base(stroke.Brush, stroke.DashStyleHelper, stroke.Width)
        {
            PlotStyle = plotStyle;
            Name = name;
        }

        public PlotStyle PlotStyle { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Brushes as text, for settings saved with a workspace.</summary>
    public static class Serialize
    {
        public static string BrushToString(Brush brush)
        {
            return brush.ToString();
        }

        public static Brush StringToBrush(string text)
        {
            return new Brush(uint.Parse(text.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }
    }
}

namespace NinjaTrader.Gui.Tools
{
    public class SimpleFont
    {
        public SimpleFont(string family, double size)
        {
            Size = size;
        }

        public double Size { get; set; }
        public bool Bold { get; set; }
    }
}

namespace NinjaTrader.Gui.Chart
{
    public enum ScaleJustification
    {
        Right
    }

    /// <summary>A chart: its bars, the drawing objects on it, and the indicators loaded onto it.</summary>
    public class ChartControl
    {
        public ChartControl(Bars bars)
        {
            Bars = bars;
            DrawObjects = new List<IDrawingTool>();
        }

        public Bars Bars { get; private set; }

        public List<IDrawingTool> DrawObjects { get; private set; }

        /// <summary>
        /// Gives the script the bars and takes it through SetDefaults; a script whose licence was
        /// refused is not run. Returns whether it ran.
        /// </summary>
        public bool Load(NinjaScriptBase script)
        {
            script.ShowOn(Bars, DrawObjects);
            script.SetState(State.SetDefaults);
            if (script.LicenseRefusal != null)
                return false;
            Run(script);
            return true;
        }

        /// <summary>Configures the script and updates it on each bar, first to last, as closed bars.</summary>
        public void Run(NinjaScriptBase script)
        {
            script.SetState(State.Configure);
            for (int bar = 0; bar < Bars.Count; bar++)
            {
                Bars.CurrentBar = bar;
                script.Update(bar);
            }
        }
    }
}

namespace NinjaTrader.Custom
{
    /// <summary>The platform's resource strings, which the Display attributes only name.</summary>
    public class Resource { }
}

// Named by the indicator's using directives; it uses none of its types.
namespace NinjaTrader.Cbi { }
