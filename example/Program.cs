// The host's part: reads bars from a CSV (time,open,high,low,close), puts them on a chart, loads a
// RenraVan onto it, and prints what it plotted and drew.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;

public static class Program
{
    public static int Main(string[] args)
    {
        // Invariant culture makes double.Parse read a dot as the decimal point whatever the
        // machine's own culture is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Bars bars = new Bars();
        // args[0] is the CSV path, and Skip(1) drops its header row.
        foreach (string line in File.ReadLines(args[0]).Skip(1))
        {
            // Field 1, the open, is never read, because Bars.Add keeps only the high, low and
            // close.
            string[] fields = line.Split(',');
            bars.Add(DateTime.ParseExact(fields[0], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture),
                double.Parse(fields[2]), double.Parse(fields[3]), double.Parse(fields[4]));
        }

        ChartControl chart = new ChartControl(bars);
        RenraVan renraVan = new RenraVan();
        // Load returns false when SetDefaults left a licence refusal, so no bar was updated and
        // the exit code is 1.
        if (!chart.Load(renraVan))
        {
            Console.WriteLine(renraVan.LicenseRefusal);
            return 1;
        }

        // One line per bar gives its time, then name=value for each plot with a value written on
        // that bar; plots left unset there are skipped.
        for (int bar = 0; bar < bars.Count; bar++)
            Console.WriteLine(bars.GetTime(bar).ToString("yyyy-MM-dd HH:mm") + string.Concat(Enumerable.Range(0, renraVan.Plots.Count)
                .Where(plot => renraVan.Values[plot].IsValidDataPointAt(bar))
                .Select(plot => " " + renraVan.Plots[plot].Name + "=" + renraVan.Values[plot].GetValueAt(bar))));
        // Each drawing object is printed with its tag, its anchors joined by " to ", and its lock
        // state.
        foreach (IDrawingTool drawn in chart.DrawObjects)
            Console.WriteLine(drawn.Tag + " " + string.Join(" to ", drawn.Anchors.Select(anchor => anchor.ToString())) + (drawn.IsLocked ? " locked" : " unlocked"));
        return 0;
    }
}
