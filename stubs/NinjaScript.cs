// Stand-in for the NinjaTrader 8 platform's script base (NinjaTrader.NinjaScript): states, series,
// plots, the bar being updated, the vendor licence check, and the cache behind the generated
// factory methods.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Media;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript
{
    public enum State
    {
        SetDefaults,
        Configure
    }

    public enum Calculate
    {
        OnBarClose
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NinjaScriptPropertyAttribute : Attribute { }

    public interface ISeries<T>
    {
        T this[int barsAgo] { get; }
    }

    /// <summary>
    /// One value a bar, read and written by bars ago from the owner's current bar. A series with a
    /// source computes a bar's value from it the first time that bar is read.
    /// </summary>
    public class Series<T> : ISeries<T>
    {
        private readonly NinjaScriptBase owner;
        private readonly Func<int, T> source;
        private readonly Dictionary<int, T> values = new Dictionary<int, T>();

        public Series(NinjaScriptBase owner, Func<int, T> source = null)
        {
            this.owner = owner;
            this.source = source;
        }

        public T this[int barsAgo]
        {
            get { return GetValueAt(owner.CurrentBar - barsAgo); }
            set { values[owner.CurrentBar - barsAgo] = value; }
        }

        public T GetValueAt(int barIndex)
        {
            T value;
            if (!values.TryGetValue(barIndex, out value) && source != null)
                values[barIndex] = value = source(barIndex);
            return value;
        }

        /// <summary>Whether a value was written (or computed) on that bar.</summary>
        public bool IsValidDataPointAt(int barIndex)
        {
            return values.ContainsKey(barIndex);
        }
    }

    public class NinjaScriptBase
    {
        public string Description { get; set; }
        public string Name { get; set; }
        public Calculate Calculate { get; set; }
        public bool IsOverlay { get; set; }
        public bool DisplayInDataBox { get; set; }
        public bool DrawOnPricePanel { get; set; }
        public bool PaintPriceMarkers { get; set; }
        public ScaleJustification ScaleJustification { get; set; }
        public bool IsSuspendedWhileInactive { get; set; }
        public bool ArePlotsConfigurable { get; set; }
        public bool AreLinesConfigurable { get; set; }
        public bool IsAutoScale { get; set; }

        [XmlIgnore]
        public State State { get; private set; }

        /// <summary>The vendor licence check's refusal, or null while none was given.</summary>
        [XmlIgnore]
        public string LicenseRefusal { get; private set; }

        [XmlIgnore]
        public List<Plot> Plots { get; } = new List<Plot>();

        [XmlIgnore]
        public List<Series<double>> Values { get; } = new List<Series<double>>();

        [XmlIgnore]
        public List<Series<Brush>> PlotBrushes { get; } = new List<Series<Brush>>();

        [XmlIgnore]
        public int CurrentBar { get; private set; } = -1;

        [XmlIgnore]
        public bool IsFirstTickOfBar { get; private set; }

        [XmlIgnore]
        public int BarsInProgress { get; private set; }

        [XmlIgnore]
        public Bars Bars { get; private set; }

        [XmlIgnore]
        public Series<DateTime> Time { get; private set; }

        [XmlIgnore]
        public Series<double> High { get; private set; }

        [XmlIgnore]
        public Series<double> Low { get; private set; }

        [XmlIgnore]
        public Series<double> Close { get; private set; }

        [XmlIgnore]
        public ISeries<double> Input { get; set; }

        /// <summary>The drawing objects of the chart the script is on, shared with the chart.</summary>
        [XmlIgnore]
        public List<IDrawingTool> DrawObjects { get; private set; }

        public void SetState(State state)
        {
            State = state;
            OnStateChange();
        }

        protected virtual void OnStateChange() { }

        protected virtual void OnBarUpdate() { }

        protected void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
        {
            Plots.Add(new Plot(stroke, plotStyle, name));
            Values.Add(new Series<double>(this));
            PlotBrushes.Add(new Series<Brush>(this));
        }

        /// <summary>
        /// Asks the vendor's licence server. That server can't be had here, so the check always
        /// refuses, and a chart does not run the script.
        /// </summary>
        protected void VendorLicense(string vendor, string product, string website, string email)
        {
            LicenseRefusal = "Licence refused: " + product + " by " + vendor + " is not licensed on this machine (" + website + ", " + email + ").";
        }

        public bool EqualsInput(ISeries<double> input)
        {
            return Input == input;
        }

        /// <summary>Puts a new instance on the input, takes it through SetDefaults, and caches it.</summary>
        protected T CacheIndicator<T>(T indicator, ISeries<double> input, ref T[] cache) where T : NinjaScriptBase
        {
            indicator.Input = input;
            indicator.SetState(State.SetDefaults);
            Array.Resize(ref cache, cache == null ? 1 : cache.Length + 1);
            cache[cache.Length - 1] = indicator;
            return indicator;
        }

        /// <summary>Puts the script on a chart's bars and drawing objects; its input is the closes.</summary>
        internal void ShowOn(Bars bars, List<IDrawingTool> drawObjects)
        {
            Bars = bars;
            DrawObjects = drawObjects;
            Time = new Series<DateTime>(this, bars.GetTime);
            High = new Series<double>(this, bars.GetHigh);
            Low = new Series<double>(this, bars.GetLow);
            Close = new Series<double>(this, bars.GetClose);
            Input = Close;
        }

        /// <summary>Updates the script on a closed bar of its primary series.</summary>
        internal void Update(int bar)
        {
            CurrentBar = bar;
            IsFirstTickOfBar = true;
            BarsInProgress = 0;
            OnBarUpdate();
        }
    }

    public class MarketAnalyzerColumnBase : NinjaScriptBase { }
}
