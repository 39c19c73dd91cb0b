// Stand-in for the NinjaTrader 8 platform's bar data (NinjaTrader.Data): the bars loaded for a chart, with
// the time, high, low and close of each that the scripts read.
using System;
using System.Collections.Generic;

namespace NinjaTrader.Data
{
    public class Bars
    {
        private readonly List<DateTime> times = new List<DateTime>();
        private readonly List<double> highs = new List<double>();
        private readonly List<double> lows = new List<double>();
        private readonly List<double> closes = new List<double>();

        public int Count { get { return times.Count; } }

        /// <summary>The index of the bar being updated.</summary>
        public int CurrentBar { get; set; }

        public void Add(DateTime time, double high, double low, double close)
        {
            times.Add(time);
            highs.Add(high);
            lows.Add(low);
            closes.Add(close);
        }

        public DateTime GetTime(int index) { return times[index]; }
        public double GetHigh(int index) { return highs[index]; }
        public double GetLow(int index) { return lows[index]; }
        public double GetClose(int index) { return closes[index]; }
    }
}
