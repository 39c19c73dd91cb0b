using System;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
using NinjaTrader.NinjaScript.MarketAnalyzerColumns;
using NinjaTrader.NinjaScript.Strategies;
using Xunit;

namespace RenraVan.Tests
{
    public class RenraVanTests
    {
        /// <summary>
        /// This is the time of bar 0; Chart adds one minute a bar, so bar n is Start plus n
        /// minutes, which the anchor time checks count on.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 1, 2, 9, 30, 0);

        // 1-minute bars: a swing low at 100 on bar 4, a swing high at 110 on bar 8, seen with
        // Swing Size 2 on bar 10 and held on bar 11, the setup bar, whose close is above the EMA(3).
        // The highs after it rise below 110, so the swing holds.
        private static readonly double[] LongHighs = { 104, 104, 103, 102, 101, 103, 105, 108, 110, 109, 108.5, 109.5, 109.6, 109.7 };
        private static readonly double[] LongLows = { 102, 102, 101, 101, 100, 101, 102, 104, 106, 106, 106, 107, 107, 107 };
        private static readonly double[] LongCloses = { 103, 103, 102, 101.5, 100.5, 102.5, 104.5, 107.5, 109, 108, 108, 109.4, 109, 109.2 };
        private const int SetupBar = 11;

        /// <summary>
        /// count takes only the first bars of the arrays, so a chart can end at the bar under test.
        /// </summary>
        private static ChartControl Chart(double[] highs, double[] lows, double[] closes, int count)
        {
            Bars bars = new Bars();
            for (int i = 0; i < count; i++)
                bars.Add(Start.AddMinutes(i), highs[i], lows[i], closes[i]);
            return new ChartControl(bars);
        }

        private static ChartControl LongChart(int count)
        {
            return Chart(LongHighs, LongLows, LongCloses, count);
        }

        /// <summary>The long bars mirrored around 105: a swing high at 110, then a swing low at 100.</summary>
        private static ChartControl ShortChart(int count)
        {
            // 210 - price reflects each price around 105, so 110 becomes 100; a reflected low is a
            // high, which is why the lows feed the highs.
            Func<double[], double[]> mirror = prices => prices.Select(price => 210 - price).ToArray();
            return Chart(mirror(LongLows), mirror(LongHighs), mirror(LongCloses), count);
        }

        /// <summary>Loads a RenraVan (refused by the licence check), then runs it behind the check.</summary>
        private static NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan Run(ChartControl chart, Action<NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan> settings = null)
        {
            var renraVan = new NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan();
            // Load attaches the bars and drawing list and runs SetDefaults, so the settings below
            // come after SetDefaults and before Configure.
            Assert.False(chart.Load(renraVan));
            // Every test's numbers assume Swing Size 2 and an EMA period of 3 unless its own
            // settings override them.
            renraVan.SwingSize = 2;
            renraVan.CrossOverLine = 3;
            if (settings != null)
                settings(renraVan);
            // Run goes straight to Configure and the bar updates, bypassing the licence check in
            // Load.
            chart.Run(renraVan);
            return renraVan;
        }

        private static Rectangle Box(ChartControl chart, string tag)
        {
            // SingleOrDefault gives null when no rectangle has the tag, and throws if two share
            // it.
            return chart.DrawObjects.OfType<Rectangle>().SingleOrDefault(rectangle => rectangle.Tag == tag);
        }

        private static void AssertLevels(NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan renraVan, int bar, params double[] f127F161F500F618F382F236)
        {
            // The order matches the parameter name, and each value is compared rounded to 6
            // decimal places.
            var plots = new[] { renraVan.F127, renraVan.F161, renraVan.F500, renraVan.F618, renraVan.F382, renraVan.F236 };
            for (int i = 0; i < plots.Length; i++)
                Assert.Equal(f127F161F500F618F382F236[i], plots[i].GetValueAt(bar), 6);
        }

        [Fact]
        public void LoadIsRefusedByTheLicenceCheckAndNotRun()
        {
            ChartControl chart = LongChart(12);
            var renraVan = new NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan();

            Assert.False(chart.Load(renraVan));

            Assert.Contains("ABC123SingleIndicator", renraVan.LicenseRefusal);
            Assert.Contains("register@indicator-vendor.example", renraVan.LicenseRefusal);
            // Load returned before Run, so the state never reached Configure and CurrentBar keeps
            // its starting -1.
            Assert.Equal(State.SetDefaults, renraVan.State);
            Assert.Equal(-1, renraVan.CurrentBar);
            Assert.Empty(chart.DrawObjects);
            // The plots already exist after SetDefaults, and this order gives the indices the
            // Configure test uses, F618 at 0 through F141 at 7.
            Assert.Equal(new[] { "F618", "F127", "F161", "F500", "F382", "F236", "TrendLine", "F141" }, renraVan.Plots.Select(plot => plot.Name));
        }

        [Fact]
        public void ConfigureCopiesTheStylesOntoThePlots()
        {
            var renraVan = new NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan();
            // No chart is needed, because SetState alone runs the state handler and the styles are
            // changed between SetDefaults and Configure.
            renraVan.SetState(State.SetDefaults);
            Brush blue = new Brush(0xFF0000FF);
            renraVan.RetraceColor = blue;
            renraVan.RetraceLineWidth = 3;
            renraVan.Target1LineWidth = 4;
            renraVan.LightRetraceLineStyle = DashStyleHelper.Solid;
            renraVan.TrendLinePlotStyle = PlotStyle.Bar;

            renraVan.SetState(State.Configure);

            // Plots 0 and 3, F618 and F500, take the retrace settings.
            foreach (int retrace in new[] { 0, 3 })
            {
                Assert.Equal(3, renraVan.Plots[retrace].Width);
                Assert.Equal(DashStyleHelper.Solid, renraVan.Plots[retrace].DashStyleHelper);
                Assert.Same(blue, renraVan.Plots[retrace].Brush);
            }
            // F127 takes Target1LineWidth, while it and F161 keep the DashDot style and their
            // LimeGreen and Red brushes, which the test never set.
            Assert.Equal(4, renraVan.Plots[1].Width);
            Assert.Equal(DashStyleHelper.DashDot, renraVan.Plots[1].DashStyleHelper);
            Assert.Same(Brushes.LimeGreen, renraVan.Plots[1].Brush);
            Assert.Equal(DashStyleHelper.DashDot, renraVan.Plots[2].DashStyleHelper);
            Assert.Same(Brushes.Red, renraVan.Plots[2].Brush);
            foreach (int light in new[] { 4, 5 })
            {
                Assert.Equal(DashStyleHelper.Solid, renraVan.Plots[light].DashStyleHelper);
                Assert.Same(Brushes.Aquamarine, renraVan.Plots[light].Brush);
            }
            Assert.Equal(2, renraVan.Plots[6].Width);
            Assert.Equal(PlotStyle.Bar, renraVan.Plots[6].PlotStyle);
        }

        /// <summary>
        /// The average uses period 3. The EMA runs 10, 10.5, 11.25, 12.125, 13.0625, 14.03125 to
        /// bar 5. The HMA on bar 5 weights 2 x close - WMA3 over 2 bars: 47/3 and 44/3 give (2 x
        /// 47/3 + 44/3) / 3 = 46/3.
        /// </summary>
        [Theory]
        [InlineData(eFibTargetEnumssi.EMA, 14.03125, 12.75390625)]
        [InlineData(eFibTargetEnumssi.SMA, 14, 13)]
        [InlineData(eFibTargetEnumssi.HMA, 46.0 / 3, 35.0 / 3)]
        public void TrendLinePlotsTheChosenAverageColouredBySlope(eFibTargetEnumssi trendType, double risingBar5, double fallingBar8)
        {
            double[] closes = { 10, 11, 12, 13, 14, 15, 14, 13, 12 };
            // Highs and lows sit half a point either side of each close; the averages read only
            // the closes.
            ChartControl chart = Chart(closes.Select(close => close + 0.5).ToArray(), closes.Select(close => close - 0.5).ToArray(), closes, closes.Length);

            var renraVan = Run(chart, settings => settings.eFibTargetEnumeration = trendType);

            Assert.Equal(risingBar5, renraVan.TrendLine.GetValueAt(5), 6);
            // Plot 6's brush is LawnGreen on bar 5, where the average rose, and Red on bar 8,
            // where it fell.
            Assert.Same(Brushes.LawnGreen, renraVan.PlotBrushes[6].GetValueAt(5));
            Assert.Equal(fallingBar8, renraVan.TrendLine.GetValueAt(8), 6);
            Assert.Same(Brushes.Red, renraVan.PlotBrushes[6].GetValueAt(8));
        }

        [Fact]
        public void TrendLineTurnedOffStaysUnset()
        {
            var renraVan = Run(LongChart(12), settings => settings.DisplayTrendLine = false);

            // With the trend line off, no bar gets a value, so IsValidDataPointAt stays false
            // throughout.
            Assert.DoesNotContain(Enumerable.Range(0, 12), bar => renraVan.TrendLine.IsValidDataPointAt(bar));
        }

        [Fact]
        public void SwingHighAboveTheEmaBuildsTheLongSetup()
        {
            ChartControl chart = LongChart(SetupBar + 1);

            var renraVan = Run(chart);

            // With a swing low of 100 and a high of 110, the range is 10: F127 = 100 + 1.27 x 10 =
            // 112.7, F161 = 100 + 16.18 = 116.18, F618 = 110 - 6.18 = 103.82, F382 = 110 - 3.82,
            // and F236 = 110 - 2.36.
            AssertLevels(renraVan, SetupBar, 112.7, 116.18, 105, 103.82, 106.18, 107.64);
            Rectangle retrace = Box(chart, "Rect" + SetupBar);
            Assert.Equal(105, retrace.StartAnchor.Price, 6);
            Assert.Equal(103.82, retrace.EndAnchor.Price, 6);
            // The box runs from one bar before the setup bar to four bars after it, which is past
            // the last bar of this 12-bar chart.
            Assert.Equal(Start.AddMinutes(SetupBar - 1), retrace.StartAnchor.Time);
            Assert.Equal(Start.AddMinutes(SetupBar + 4), retrace.EndAnchor.Time);
            Text target1 = chart.DrawObjects.OfType<Text>().Single(text => text.Tag == "Tar1" + SetupBar);
            Text target2 = chart.DrawObjects.OfType<Text>().Single(text => text.Tag == "Tar2" + SetupBar);
            Assert.Equal("Target 1", target1.DisplayText);
            Assert.Equal(112.7, target1.Anchors[0].Price, 6);
            // Draw.Text reads Time five bars back from the setup bar, which is bar 6.
            Assert.Equal(Start.AddMinutes(SetupBar - 5), target1.Anchors[0].Time);
            Assert.Equal(116.18, target2.Anchors[0].Price, 6);

            // With Swing Size 1 the swing high at 110 is seen on bar 9 and held on bar 10.
            AssertLevels(Run(LongChart(SetupBar + 1), settings => settings.SwingSize = 1), SetupBar - 1, 112.7, 116.18, 105, 103.82, 106.18, 107.64);
        }

        [Fact]
        public void SwingLowBelowTheEmaBuildsTheShortSetup()
        {
            ChartControl chart = ShortChart(SetupBar + 1);

            var renraVan = Run(chart);

            // Mirrored, F127 = 110 - 1.27 x 10 = 97.3 and F161 = 110 - 16.18 = 93.82, while the
            // retrace levels count up from 100, so F618 = 106.18.
            AssertLevels(renraVan, SetupBar, 97.3, 93.82, 105, 106.18, 103.82, 102.36);
            Assert.Equal(106.18, Box(chart, "Rect" + SetupBar).EndAnchor.Price, 6);
            Assert.Contains(chart.DrawObjects, drawn => drawn.Tag == "Tar2" + SetupBar);
        }

        [Fact]
        public void SwingHighWithTheCloseBelowTheEmaBuildsNoSetup()
        {
            double[] closes = (double[])LongCloses.Clone();
            // 107.2 puts the close below the EMA(3), which is about 107.50 on this bar and 107.79
            // on the one before; 109.4 was above both.
            closes[SetupBar] = 107.2;
            ChartControl chart = Chart(LongHighs, LongLows, closes, SetupBar + 1);

            Run(chart);

            Assert.DoesNotContain(chart.DrawObjects, drawn => drawn.Tag.EndsWith(SetupBar.ToString()));
        }

        [Fact]
        public void HeldSwingExtendsTheSetup()
        {
            ChartControl chart = LongChart(14);

            var renraVan = Run(chart);

            // Bars 12 and 13 stay below 110, so the swing holds and bar 13 gets the same levels.
            AssertLevels(renraVan, 13, 112.7, 116.18, 105, 103.82, 106.18, 107.64);
            // Draw.Rectangle finds the tag Rect11 and moves its end anchor to four bars past bar
            // 13, while its start stays put.
            Rectangle retrace = Box(chart, "Rect" + SetupBar);
            Assert.Equal(Start.AddMinutes(SetupBar - 1), retrace.StartAnchor.Time);
            Assert.Equal(Start.AddMinutes(13 + 4), retrace.EndAnchor.Time);
        }

        [Fact]
        public void DisplayTogglesDecidePlotsAndBoxes()
        {
            ChartControl chart = LongChart(14);

            var renraVan = Run(chart, settings =>
            {
                // The lines switched off leave F127, F500 and F618 without values, while each box
                // switched on is drawn under its own tag.
                settings.DisplayTarget1Line = false;
                settings.DisplayFibRetraceLine = false;
                settings.DisplayFibRetraceBox = false;
                settings.DisplayLightRetraceBox = true;
                settings.DisplayTarget1Box = true;
                settings.DisplayTarget2Box = true;
            });

            foreach (Series<double> unset in new[] { renraVan.F127, renraVan.F500, renraVan.F618 })
                Assert.DoesNotContain(Enumerable.Range(0, 14), bar => unset.IsValidDataPointAt(bar));
            Assert.Equal(116.18, renraVan.F161.GetValueAt(13), 6);
            Assert.Null(Box(chart, "Rect" + SetupBar));
            Rectangle light = Box(chart, "RectCont" + SetupBar);
            // Adding F382 106.18 to F236 107.64 checks both prices without fixing which anchor
            // holds which.
            Assert.Equal(213.82, light.StartAnchor.Price + light.EndAnchor.Price, 6);
            // 111.25 is 100 + 1.125 x 10, and 114.12 is 100 + 1.412 x 10.
            Assert.Equal(111.25, Box(chart, "RectExt1" + SetupBar).EndAnchor.Price, 6);
            Assert.Equal(114.12, Box(chart, "RectExt2" + SetupBar).StartAnchor.Price, 6);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LockBoxesOffUnlocksTheScriptsRectanglesOnly(bool lockBoxes)
        {
            ChartControl chart = LongChart(14);
            // A rectangle the script did not draw, locked by hand, must stay locked whatever
            // LockBox is.
            var byHand = new Rectangle("ByHand", new ChartAnchor(), new ChartAnchor()) { IsLocked = true };
            chart.DrawObjects.Add(byHand);

            Run(chart, settings => settings.LockBox = lockBoxes);

            Assert.True(byHand.IsLocked);
            // Draw adds new objects locked, so with LockBox false the indicator unlocks its own
            // box afterwards.
            Assert.Equal(lockBoxes, Box(chart, "Rect" + SetupBar).IsLocked);
        }

        [Fact]
        public void SettingsSurviveAWorkspaceRoundTrip()
        {
            var saved = new NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan
            {
                RetraceColor = new Brush(0xFF102030),
                TrendLineDownColor = new Brush(0x80FFEEDD),
                Target2LineStyle = DashStyleHelper.Solid,
                TrendLineWidth = 5,
                DisplayTarget1Box = true,
                eFibTargetEnumeration = eFibTargetEnumssi.HMA
            };
            var serializer = new XmlSerializer(typeof(NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan));
            var xml = new StringWriter();
            serializer.Serialize(xml, saved);

            var restored = (NinjaTrader.NinjaScript.Indicators.OBVIVAN.RenraVan)serializer.Deserialize(new StringReader(xml.ToString()));

            // Brushes are compared as #AARRGGBB text; the second has alpha 80, so a non-opaque
            // alpha byte is checked too.
            Assert.Equal("#FF102030", restored.RetraceColor.ToString());
            Assert.Equal("#80FFEEDD", restored.TrendLineDownColor.ToString());
            Assert.Equal(DashStyleHelper.Solid, restored.Target2LineStyle);
            Assert.Equal(5, restored.TrendLineWidth);
            Assert.True(restored.DisplayTarget1Box);
            Assert.Equal(eFibTargetEnumssi.HMA, restored.eFibTargetEnumeration);
        }

        [Fact]
        public void StrategiesAndColumnsGetOneRenraVanPerInput()
        {
            var strategy = new Strategy();
            // EqualsInput compares by reference, so these two series count as different inputs.
            strategy.Input = new Series<double>(strategy);
            var other = new Series<double>(strategy);

            var first = strategy.RenraVan();

            // A repeat call on the same input returns the cached instance, which CacheIndicator
            // took through SetDefaults, adding its eight plots.
            Assert.Same(first, strategy.RenraVan());
            Assert.Same(strategy.Input, first.Input);
            Assert.Equal(8, first.Plots.Count);
            Assert.NotSame(first, strategy.RenraVan(other));
            var column = new MarketAnalyzerColumn { Input = other };
            // The column's input is other, so both calls find the same cached instance.
            Assert.Same(column.RenraVan(), column.RenraVan(other));
            Assert.Same(other, column.RenraVan().Input);
        }
    }
}
