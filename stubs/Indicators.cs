// Stand-in for the NinjaTrader 8 platform's indicator base (NinjaTrader.NinjaScript.Indicators):
// the other half of the partial class Indicator, with the built-in EMA, SMA, HMA and Swing,
// computed on the chart's bars up to the bar being read.
using System;
using System.Collections.Generic;

namespace NinjaTrader.NinjaScript.Indicators
{
    public partial class Indicator : NinjaScriptBase
    {
        // One built-in instance per kind and parameter, so repeated calls on a bar read the same values.
        private readonly Dictionary<string, object> builtIns = new Dictionary<string, object>();

        private T BuiltIn<T>(string key, Func<T> create)
        {
            object instance;
            if (!builtIns.TryGetValue(key, out instance))
                builtIns[key] = instance = create();
            return (T)instance;
        }

        /// <summary>The first close, then EMA[1] + 2/(period+1) x (close - EMA[1]).</summary>
        public Series<double> EMA(int period)
        {
            return BuiltIn("EMA" + period, () =>
            {
                Series<double> ema = null;
                ema = new Series<double>(this, bar => bar == 0 ? Close.GetValueAt(0)
                    : ema.GetValueAt(bar - 1) + 2.0 / (period + 1) * (Close.GetValueAt(bar) - ema.GetValueAt(bar - 1)));
                return ema;
            });
        }

        /// <summary>The mean of the last period closes, or of all closes while there are fewer.</summary>
        public Series<double> SMA(int period)
        {
            return BuiltIn("SMA" + period, () => new Series<double>(this, bar =>
            {
                int count = Math.Min(period, bar + 1);
                double sum = 0;
                for (int i = 0; i < count; i++)
                    sum += Close.GetValueAt(bar - i);
                return sum / count;
            }));
        }

        /// <summary>The WMA over round(sqrt(period)) bars of 2 x WMA(period/2) - WMA(period) of the closes.</summary>
        public Series<double> HMA(int period)
        {
            return BuiltIn("HMA" + period, () =>
            {
                Series<double> difference = new Series<double>(this, bar =>
                    2 * WeightedMean(Close, bar, Math.Max(1, period / 2)) - WeightedMean(Close, bar, period));
                return new Series<double>(this, bar => WeightedMean(difference, bar, (int)Math.Round(Math.Sqrt(period))));
            });
        }

        /// <summary>The linearly weighted mean of the last count values, the newest weighted most.</summary>
        private static double WeightedMean(Series<double> series, int bar, int count)
        {
            count = Math.Min(count, bar + 1);
            double sum = 0, weights = 0;
            for (int i = 0; i < count; i++)
            {
                sum += (count - i) * series.GetValueAt(bar - i);
                weights += count - i;
            }
            return sum / weights;
        }

        public Swing Swing(int strength)
        {
            return BuiltIn("Swing" + strength, () => new Swing(this, strength));
        }
    }

    /// <summary>
    /// The latest swing high and low: a bar whose high is above (low below) those of the strength
    /// bars on each side of it; 0 until there is one.
    /// </summary>
    public class Swing
    {
        public Swing(NinjaScriptBase owner, int strength)
        {
            SwingHigh = new Series<double>(owner, bar => Latest(owner.High, bar, strength, 1));
            SwingLow = new Series<double>(owner, bar => Latest(owner.Low, bar, strength, -1));
        }

        public Series<double> SwingHigh { get; private set; }
        public Series<double> SwingLow { get; private set; }

        /// <summary>The price of the latest swing seen by the given bar; sign 1 for highs, -1 for lows.</summary>
        private static double Latest(Series<double> price, int currentBar, int strength, int sign)
        {
            for (int bar = currentBar - strength; bar >= strength; bar--)
            {
                bool swing = true;
                for (int i = 1; i <= strength && swing; i++)
                    swing = sign * (price.GetValueAt(bar) - price.GetValueAt(bar - i)) > 0
                         && sign * (price.GetValueAt(bar) - price.GetValueAt(bar + i)) > 0;
                if (swing)
                    return price.GetValueAt(bar);
            }
            return 0;
        }
    }
}
