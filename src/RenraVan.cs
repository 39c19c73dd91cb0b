/*
 * Draws Fibonacci retracement and extension levels on the price panel after each swing high or
 * swing low that the built-in Swing indicator reports, and can also draw a moving-average trend
 * line. OnStateChange adds eight plots in SetDefaults. In Configure it copies the user's widths,
 * dash styles and colors onto those plots. OnBarUpdate then runs per bar: it colors the trend line
 * by its slope and watches Swing's latest high and low. A new swing value is acted on only when
 * Swing still reports it one bar later and the close lies on the right side of the EMA. The
 * levels, box times and drawing tags this sets are fields shared by the high and low paths, so
 * later bars keep extending whichever setup passed last. The generated partial classes at the end
 * let indicators, strategies and Market Analyzer columns get a cached instance.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

using System.ComponentModel.DataAnnotations;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 

namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
    /// <summary>
    /// The numbers order the property groups in the settings dialog. The class keeps all of its
    /// working state in the fields below, which OnBarUpdate reads and rewrites on each bar.
    /// </summary>
    [Gui.CategoryOrder("Crossover Line", 1)]
    [Gui.CategoryOrder("Trend Type", 2)]
    [Gui.CategoryOrder("Swing", 3)]
    [Gui.CategoryOrder("Box", 5)]
    [Gui.CategoryOrder("Fib Retrace", 6)]
    [Gui.CategoryOrder("Light Retrace", 7)]
    [Gui.CategoryOrder("Target", 8)]
    [Gui.CategoryOrder("Target 1", 9)]
    [Gui.CategoryOrder("Target 2", 10)]
    public class RenraVan : Indicator
    {
        // Field level access variable declarations
        private double dFib618;	
        /// <summary>
        /// Price levels of the current setup. The swing-high and swing-low paths both write these
        /// same eight fields, so they hold the levels of whichever setup passed its checks last.
        /// The extension blocks replot and redraw from them on later bars.
        /// </summary>
        private double dFib127;	
        private double dFib161;	
        private double dFib500;	
        private double dFib236;	
        private double dFib382;
        private double dFib141; 
        private double dFib112; 

        /// <summary>
        /// dSwingHigh holds the last Swing high value seen. bSwingHighFound turns true once that
        /// value has been seen unchanged on a following bar. Together the pair tells a new swing
        /// point apart from one already handled, and the low pair below works the same way.
        /// </summary>
        private double dSwingHigh;	
        private bool bSwingHighFound;			
        private double dSwingLow;			
        private bool bSwingLowFound;		
        private int n2SwingCurrentBar;	
        private int n12RangeStartBar;	
        private int n12RangeStartBarLow;
        /// <summary>
        /// Each is compared with the matching new swing value, and the new value must be greater
        /// for a setup to be built.
        /// </summary>
        private double dLastSwingHigh;	
        private double dLastSwingLow;	
        private double dHigh0;				
        private double dHigh1;				
        private double dLow0;				
        private double dLow1;				
        public bool bDataLoaded = false;
        private NinjaTrader.Gui.Tools.SimpleFont myFont = new NinjaTrader.Gui.Tools.SimpleFont("Arial", 10) { Size = 10, Bold = true };
        /// <summary>
        /// How far the boxes reach past the current bar, taken as the time across the last four
        /// bars. The swing-high path sets it on every newly held high; the swing-low path sets it
        /// only when its setup passes.
        /// </summary>
        private TimeSpan ts;
        /// <summary>
        /// Left edge and first right edge of the current setup's boxes. The extension blocks reuse
        /// the start and recompute the end on each bar as Time[0] + ts.
        /// </summary>
        private DateTime tTimeStartRectangle   = DateTime.Now;
        private DateTime tTimeEndRectangle   = DateTime.Now;
        /// <summary>
        /// Tags of the current setup's drawings. Each setup appends CurrentBar, so every setup gets
        /// its own rectangles. Later bars redraw under the same tag, which moves the existing
        /// rectangle instead of adding another one.
        /// </summary>
        string sTagName = "Rect";
        string sTagNameCont = "RectCont";
        string sTagNameExt127 = "RectExt127";
        string sTagNameExt161 = "RectExt161";
        private bool bShowLightning2;
        /// <summary>
        /// Strength passed to Swing. With the default 8, setup work first runs at bar 10, since
        /// Math.Max(8 + 2, 4) is 10.
        /// </summary>
        private int nSwingSize = 8;
        private Brush eLongBrushColor = Brushes.Transparent;
        private Brush pUpTrendLightningColor = Brushes.Transparent;
        private int nLineWidth = 1;
        /// <summary>
        /// Period of the trend-line average and of the EMA that filters setups; the default is 120.
        /// </summary>
        private int nCrossOverLine = 120;

        private bool	bDisplayRetraceColor    = true;
        private Brush	pRetraceColor		    = Brushes.Tomato;
        private DashStyleHelper eRetraceLineStyle;
        private int nRetraceLineWidth = 2;

        private bool	bDisplayTarget1Color    = true;
        private Brush	pTarget1Color		    = Brushes.LimeGreen;
        private DashStyleHelper eTarget1LineStyle = DashStyleHelper.DashDot;
        private int nTarget1LineWidth = 2;

        private bool	bDisplayTarget2Color    = true;
        private Brush	pTarget2Color		    = Brushes.Red;
        private DashStyleHelper eTarget2LineStyle = DashStyleHelper.DashDot;
        private int nTarget2LineWidth = 2;

        private bool	bDisplayLightRetraceColor    = true;
        private Brush	pLightRetraceColor		    = Brushes.Aquamarine;
        private DashStyleHelper eLightRetraceLineStyle = DashStyleHelper.DashDot;
        private int nLightRetraceLineWidth = 2;

        private bool	bDisplayTrendLine    = true;
        private Brush	pTrendLineUpColor		    = Brushes.LawnGreen;
        private Brush	pTrendLineDownColor		    = Brushes.Red;
        private DashStyleHelper eTrendLineStyle;
        private int nTrendLineWidth = 2;
        private PlotStyle eTrendLinePlotStyle = PlotStyle.Line;


        /// <summary>
        /// Passed as the area opacity of Draw.Rectangle. The setters keep each value at 1 or more.
        /// </summary>
        private int nTarget2Opacity = 5;
        private int nTarget1Opacity = 5;
        private int nRetraceOpacity = 5;
        private int nLightRetraceOpacity = 5;

        /// <summary>
        /// The Line switches decide whether plot values are written, and the Box switches decide
        /// whether rectangles are drawn. Only the fib retrace box starts switched on; the two
        /// target boxes and the light retrace box default to false.
        /// </summary>
        private bool bDisplayTarget1Line = true;
        private bool bDisplayTarget2Line = true;
        private bool bDisplayTarget1Box;
        private bool bDisplayTarget2Box;
        private bool bDisplayLightRetraceLine = true;
        private bool bDisplayLightRetraceBox;
        private bool bDisplayFibRetraceLine = true;
        private bool bDisplayFibRetraceBox = true;
        /// <summary>
        /// When false, the end of OnBarUpdate clears IsLocked on NinjaScript-drawn rectangles so
        /// they can be moved by hand.
        /// </summary>
        private bool bLockBox = true;

        private bool bDisplayTargetNames = true;
        /// <summary>
        /// Font size used to build myFont in Configure, and the bars-back offset that Draw.Text
        /// uses to place the target labels.
        /// </summary>
        private int nTargetFontSize = 10;
        private int nFontOffset = 5;

        /// <summary>
        /// Handles only SetDefaults and Configure. SetDefaults must add the plots in the order the
        /// series accessors assume. Configure copies the user's settings onto those plots before
        /// any bar is processed.
        /// </summary>
        protected override void OnStateChange()
        {

            if (State == State.SetDefaults)
            {
                Description								 = @"Enter the description for your new custom Indicator here.";
                Name										= "RenraVan";
                // OnBarUpdate runs once per closed bar, so index 0 is the bar that just closed.
                Calculate								 	= Calculate.OnBarClose;
                IsOverlay								= true;
                DisplayInDataBox							 = false;
                DrawOnPricePanel							 = false;
                PaintPriceMarkers							 = false;
                ScaleJustification						 = NinjaTrader.Gui.Chart.ScaleJustification.Right;
                IsSuspendedWhileInactive					   = true;
                // The order of these calls fixes the Values index each accessor reads: 0 F618, 1
                // F127, 2 F161, 3 F500, 4 F382, 5 F236, 6 TrendLine. The brushes and widths given
                // here are replaced in Configure.
                AddPlot(new Stroke(Brushes.Tomato, DashStyleHelper.Solid, 2), PlotStyle.Bar, "F618"); 
                AddPlot(new Stroke(Brushes.LimeGreen, DashStyleHelper.Solid, 2), PlotStyle.Bar, "F127");
                AddPlot(new Stroke(Brushes.Red, DashStyleHelper.Solid, 2), PlotStyle.Bar, "F161");  
                AddPlot(new Stroke(Brushes.Tomato, DashStyleHelper.Solid, 2), PlotStyle.Bar, "F500"); 
                AddPlot(new Stroke(Brushes.Tomato, DashStyleHelper.Solid, 2), PlotStyle.Bar, "F382");
                AddPlot(new Stroke(Brushes.Tomato, DashStyleHelper.Solid, 2), PlotStyle.Bar, "F236");  
                AddPlot(new Stroke(Brushes.LimeGreen, DashStyleHelper.Solid, 2), PlotStyle.Line, "TrendLine");  
                // Plot 7 has no series accessor and is never written. It is drawn transparent.
                AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 2), PlotStyle.Bar, "F141"); 


                // Plot styling is kept out of the dialog; the width, style and color properties
                // below drive the plots instead, through Configure.
                ArePlotsConfigurable = false;
                AreLinesConfigurable = true;
                // The plots are left out of the chart's automatic scaling, so distant target
                // levels do not stretch the price axis.
                IsAutoScale = false;

                string sScriptName = "ABC123SingleIndicator";
                string sVendorName = "ABC123Trader";
                string sVendorEmail = "register@indicator-vendor.example";
                string sWebsite = "https://indicator-vendor.example";
                VendorLicense(sVendorName, sScriptName, sWebsite, sVendorEmail);
               // Default trend type. OnBarUpdate picks EMA, SMA or HMA by this value.
               eFibTargetEnumeration = eFibTargetEnumssi.EMA;


            }
            else if (State == State.Configure)
            {
                Name = "";
                // Plots 0 and 3, the 61.8% and 50% levels, share the retrace width, style and
                // color.
                Plots[0].Width = nRetraceLineWidth;
                Plots[0].DashStyleHelper = eRetraceLineStyle;
                Plots[0].Brush = pRetraceColor;

                Plots[3].Width = nRetraceLineWidth;
                Plots[3].DashStyleHelper = eRetraceLineStyle;
                Plots[3].Brush = pRetraceColor;


                // Plots 1 and 2 take the Target 1 and Target 2 settings respectively.
                Plots[1].Width = nTarget1LineWidth;
                Plots[1].DashStyleHelper = eTarget1LineStyle;
                Plots[1].Brush = pTarget1Color;

                Plots[2].Width = nTarget2LineWidth;
                Plots[2].DashStyleHelper = eTarget2LineStyle;
                Plots[2].Brush = pTarget2Color;

                // Plots 4 and 5, the 38.2% and 23.6% levels, share the light retrace settings.
                Plots[4].Width = nLightRetraceLineWidth;
                Plots[4].DashStyleHelper = eLightRetraceLineStyle;
                Plots[4].Brush = pLightRetraceColor;

                Plots[5].Width = nLightRetraceLineWidth;
                Plots[5].DashStyleHelper = eLightRetraceLineStyle;
                Plots[5].Brush = pLightRetraceColor;
                
                // The trend line gets its width, dash style and plot style here. No brush is
                // assigned because its color is set per bar through PlotBrushes[6].
                Plots[6].Width = nTrendLineWidth;
                Plots[6].DashStyleHelper = eTrendLineStyle;
                Plots[6].PlotStyle = eTrendLinePlotStyle;


                // Rebuilt here so a changed Target Font Size reaches Draw.Text; the field
                // initializer only covers the default size of 10.
                myFont = new NinjaTrader.Gui.Tools.SimpleFont("Arial", nTargetFontSize) { Size = nTargetFontSize, Bold = true };

            }
        }

        /// <summary>
        /// Each call runs, in order, the warm-up guard, the trend line, the swing-high block, the
        /// swing-low block and the optional unlock pass. Each swing block has three cases. A
        /// changed Swing value is stored and its flag cleared. On the next bar, if the value is
        /// unchanged and the flag is clear, a setup is tried. On every later unchanged bar the
        /// stored levels are replotted and the boxes stretched. The flag is set after these checks
        /// so that the setup branch runs once per swing value.
        /// </summary>
        protected override void OnBarUpdate()
        {
            // With Calculate.OnBarClose this is true on every call. Under a per-tick setting, all
            // setup work here would run only on a bar's opening tick.
            if (IsFirstTickOfBar)
            { 
                // This skips the first bars, before the Swing indicator with this strength can
                // report values and before the four bars back that a setup reads. The bar count
                // grows with Swing Size.
                if (CurrentBar < Math.Max(nSwingSize + 2, 4))
                    return;

                if (bDisplayTrendLine)
                {
                    // Each average type writes TrendLine and colors bar 0 by comparing the average
                    // with its value one bar back. A rising average gets the up color, while a
                    // flat or falling one gets the down color. For example, an EMA of 101.2
                    // against 101.0 one bar earlier is drawn in the up color.
                    if (eFibTargetEnumeration == eFibTargetEnumssi.EMA)
                    {
                        TrendLine[0] = EMA(nCrossOverLine)[0];
                        if (CurrentBar > 1)
                        {
                            if (EMA(nCrossOverLine)[0] > EMA(nCrossOverLine)[1])
                            {
                                PlotBrushes[6][0] = pTrendLineUpColor;
                            }
                            else
                            {
                                PlotBrushes[6][0] = pTrendLineDownColor;
                            }
                        }
                    }
                    else if (eFibTargetEnumeration == eFibTargetEnumssi.SMA)
                    {
                        TrendLine[0] = SMA(nCrossOverLine)[0];
                        if (CurrentBar > 1)
                        {
                            if (SMA(nCrossOverLine)[0] > SMA(nCrossOverLine)[1])
                            {
                                PlotBrushes[6][0] = pTrendLineUpColor;
                            }
                            else
                            {
                                PlotBrushes[6][0] = pTrendLineDownColor;
                            }
                        }
                    }
                    else if (eFibTargetEnumeration == eFibTargetEnumssi.HMA)
                    {
                        TrendLine[0] = HMA(nCrossOverLine)[0];
                        if (CurrentBar > 1)
                        {
                            if (HMA(nCrossOverLine)[0] > HMA(nCrossOverLine)[1])
                            {
                                PlotBrushes[6][0] = pTrendLineUpColor;
                            }
                            else
                            {
                                PlotBrushes[6][0] = pTrendLineDownColor;
                            }
                        }
                    }
                }

                // Setups are built only for the primary series.
                if (BarsInProgress == 0)
                {
                    // Equal means Swing still reports the value stored on an earlier bar. Example:
                    // Swing's high changes from 110 to 112 on bar 50, so the else branch stores
                    // 112 and clears the flag. On bar 51 it still reads 112 with the flag clear,
                    // so a setup is tried. From bar 52 on, only the extension block runs, until
                    // Swing reports a different high.
                    if (dSwingHigh == Swing(nSwingSize).SwingHigh[0])
                    {
                        if (!bSwingHighFound)
                        {
                            // This is the time spanned by the last four bars, so the box ends
                            // four bars past the current bar.
                            ts = Time[0]- Time[4];
                            dHigh0 = dSwingHigh;
                            dHigh1 = dHigh0;
                            n12RangeStartBar = n2SwingCurrentBar;

                            // A high setup needs the new high above dLastSwingHigh and the close
                            // above the EMA of the crossover period. The EMA is used here whatever
                            // Trend Type is selected.
                            if (dLastSwingHigh < dSwingHigh)
                            {
                                if (Close[0] > EMA(nCrossOverLine)[0]) 
                                {
                                    // With 5-minute bars ts is 20 minutes, so a setup on the 10:00
                                    // bar draws boxes from 09:55 to 10:20.
                                    tTimeStartRectangle	= Time[1];  
                                    tTimeEndRectangle = Time[0].Add(ts);
                                    // Levels are measured from the high across the range down to
                                    // the stored swing low. Example with high 110 and low 100:
                                    // targets 111.25, 112.7, 114.12 and 116.18 lie above the high,
                                    // and retraces 107.64, 106.18, 105 and 103.82 lie below it.
                                    // dSwingLow is the value the low block stored on an earlier
                                    // call, so it can belong to an older swing.
                                    dFib127 = (dSwingHigh - dSwingLow) * 0.27 + dSwingHigh;
                                    dFib618 = dSwingHigh - (dSwingHigh - dSwingLow) * 0.618;
                                    dFib161 = (dSwingHigh - dSwingLow) * 0.618 + dSwingHigh;
                                    dFib141 = (dSwingHigh - dSwingLow) * 0.412 + dSwingHigh;
                                    dFib500 = dSwingHigh - (dSwingHigh - dSwingLow) * 0.5;
                                    dFib382 = dSwingHigh - (dSwingHigh - dSwingLow) * 0.382;
                                    dFib236 = dSwingHigh - (dSwingHigh - dSwingLow) * 0.236;
                                    dFib112 = (dSwingHigh - dSwingLow) * 0.125 + dSwingHigh;


                                    // Values are written only for enabled lines; a bar with no
                                    // value written shows no point for that plot.
                                    if (bDisplayTarget1Line)
                                        F127[0] = dFib127;
                                    if (bDisplayTarget2Line)
                                        F161[0] = dFib161;
                                    if (bDisplayFibRetraceLine)
                                    {
                                        F500[0] = dFib500;
                                        F618[0] = dFib618;
                                    }
                                    if (bDisplayLightRetraceLine)
                                    {
                                        F382[0] = dFib382;
                                        F236[0] = dFib236;
                                    }


                                    // Tags carry CurrentBar, so this setup's drawings are new
                                    // objects and earlier setups' boxes stay on the chart at their
                                    // last size.
                                    sTagName = "Rect" + CurrentBar;
                                    if (bDisplayFibRetraceBox)
                                        Draw.Rectangle(this, sTagName, false, tTimeStartRectangle, dFib500, tTimeEndRectangle, dFib618, pRetraceColor, pRetraceColor, nRetraceOpacity);

                                    sTagNameCont = "RectCont" + CurrentBar;
                                    if (bDisplayLightRetraceBox)
                                        Draw.Rectangle(this, sTagNameCont, false, tTimeStartRectangle, dFib382, tTimeEndRectangle, dFib236, pLightRetraceColor, pLightRetraceColor, nLightRetraceOpacity);

                                    sTagNameExt127 = "RectExt1" + CurrentBar;
                                    // The Target 1 box spans the 27% and 12.5% extensions; the
                                    // Target 2 box further down spans 41.2% to 61.8%.
                                    if(bDisplayTarget1Box)
                                        Draw.Rectangle(this, sTagNameExt127, false, tTimeStartRectangle, dFib127, tTimeEndRectangle, dFib112, pTarget1Color, pTarget1Color, nTarget1Opacity);

                                    // The label sits nFontOffset bars back at the Target 1 price.
                                    // Its tag also carries CurrentBar, so each setup keeps its own
                                    // label, and it is not redrawn on later bars.
                                    if(bDisplayTargetNames)
                                        Draw.Text(this, "Tar1" + CurrentBar, false, "Target 1", nFontOffset, dFib127, 0, pTarget1Color, myFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);

                                    sTagNameExt161 = "RectExt2" + CurrentBar;
                                    if(bDisplayTarget2Box)
                                        Draw.Rectangle(this, sTagNameExt161, false, tTimeStartRectangle, dFib141, tTimeEndRectangle, dFib161, pTarget2Color, pTarget2Color, nTarget2Opacity);

                                    if(bDisplayTargetNames)
                                        Draw.Text(this, "Tar2" + CurrentBar, false, "Target 2", nFontOffset, dFib161, 0, pTarget2Color, myFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
                                }

                            }
                        }

                        // Runs from the bar after the setup onward, for as long as Swing keeps the
                        // same high. It rewrites the stored levels so the plots continue and
                        // redraws under the stored tags with the end at Time[0] + ts, which
                        // stretches the existing rectangles. It also runs when this high's setup
                        // checks failed, using the levels and tags the last passing setup left
                        // behind.
                        if (bSwingHighFound)
                        {
                            if(bDisplayFibRetraceLine)
                            {
                                F618[0] = dFib618;
                                F500[0] = dFib500;
                            }
                            if (bDisplayTarget1Line)
                                F127[0] = dFib127;
                            if (bDisplayTarget2Line)
                                F161[0] = dFib161;
                            if (bDisplayLightRetraceLine)
                            {
                                F382[0] = dFib382;
                                F236[0] = dFib236;
                            }

                            if(bDisplayFibRetraceBox)
                                Draw.Rectangle(this, sTagName,         false, tTimeStartRectangle, dFib500, Time[0].Add(ts), dFib618, pRetraceColor, pRetraceColor, nRetraceOpacity);

                            if(bDisplayLightRetraceBox)
                                Draw.Rectangle(this, sTagNameCont,     false, tTimeStartRectangle, dFib382, Time[0].Add(ts), dFib236, pLightRetraceColor  , pLightRetraceColor, nLightRetraceOpacity);

                            if(bDisplayTarget1Box)
                                Draw.Rectangle(this, sTagNameExt127,    false, tTimeStartRectangle, dFib127, Time[0].Add(ts), dFib112, pTarget1Color, pTarget1Color, nTarget1Opacity);

                            if(bDisplayTarget2Box)
                                Draw.Rectangle(this, sTagNameExt161,    false, tTimeStartRectangle, dFib141, Time[0].Add(ts), dFib161, pTarget2Color, pTarget2Color, nTarget2Opacity);

                        }
                        // Set here, after the checks, so the setup branch above runs only on the
                        // first unchanged bar.
                        bSwingHighFound = true;
                    }
                    else
                    {
                        // A new or changed Swing high is stored and its flag cleared. Nothing is
                        // drawn on this bar; the next bar decides whether the value held.
                        dSwingHigh = Swing(nSwingSize).SwingHigh[0];
                        bSwingHighFound = false;
                    }

                    // Mirror of the high block for swing lows. It runs after the high block in the
                    // same call, so a low setup on the same bar overwrites the levels, times, ts
                    // and tags the high block just set.
                    if (dSwingLow == Swing(nSwingSize).SwingLow[0])
                    {
                        if (!bSwingLowFound)
                        {
                            dLow0  = dSwingLow;
                            dLow1  = dLow0;
                            n12RangeStartBarLow    = n2SwingCurrentBar;

                            // A low setup needs the new low above dLastSwingLow and the close
                            // below the EMA.
                            if(dLastSwingLow < dSwingLow)
                            {
                                if (Close[0] < EMA(nCrossOverLine)[0]) 
                                {
                                    ts = Time[0] - Time[4];
                                    tTimeStartRectangle	= Time[1];
                                    tTimeEndRectangle = Time[0].Add(ts);

                                    // Levels are measured down from the low. Example with low 100
                                    // and high 110: targets 98.75, 97.3, 95.88 and 93.82 lie below
                                    // the low, and retraces 102.36, 103.82, 105 and 106.18 lie
                                    // above it.
                                    dFib127 = dSwingLow - (dSwingHigh - dSwingLow) * 0.27;
                                    dFib618 = dSwingLow + (dSwingHigh - dSwingLow) * 0.618;
                                    dFib161 = dSwingLow - (dSwingHigh - dSwingLow) * 0.618;
                                    dFib141 = dSwingLow - (dSwingHigh - dSwingLow) * 0.412;
                                    dFib500 = dSwingLow + (dSwingHigh - dSwingLow) * 0.5;
                                    dFib382 = dSwingLow + (dSwingHigh - dSwingLow) * 0.382;
                                    dFib236 = dSwingLow + (dSwingHigh - dSwingLow) * 0.236;
                                    dFib112 = dSwingLow - (dSwingHigh - dSwingLow) * 0.125;

                                    if (bDisplayFibRetraceLine)
                                    {
                                        F618[0] = dFib618;
                                        F500[0] = dFib500;
                                    }
                                    if (bDisplayTarget1Line)
                                        F127[0] = dFib127;
                                    if (bDisplayTarget2Line)
                                        F161[0] = dFib161;
                                    if (bDisplayLightRetraceLine)
                                    {
                                        F382[0] = dFib382;
                                        F236[0] = dFib236;
                                    }

                                    // If a high setup ran on the same bar, these tags are
                                    // identical to its tags, so the low drawings replace the high
                                    // ones.
                                    sTagName = "Rect" + CurrentBar;
                                    if(bDisplayFibRetraceBox)
                                    Draw.Rectangle(this, sTagName, false, tTimeStartRectangle, dFib500, tTimeEndRectangle, dFib618, pRetraceColor, pRetraceColor, nRetraceOpacity);

                                    sTagNameCont = "RectCont" + CurrentBar;
                                    if(bDisplayLightRetraceBox)
                                    Draw.Rectangle(this, sTagNameCont, false, tTimeStartRectangle, dFib382, tTimeEndRectangle, dFib236,   pLightRetraceColor, pLightRetraceColor, nLightRetraceOpacity);

                                    sTagNameExt127 = "RectExt1" + CurrentBar;
                                    if(bDisplayTarget1Box)
                                    Draw.Rectangle(this, sTagNameExt127, false, tTimeStartRectangle, dFib127, tTimeEndRectangle, dFib112, pTarget1Color, pTarget1Color, nTarget1Opacity);

                                    if(bDisplayTargetNames)
                                    Draw.Text(this, "Tar1" + CurrentBar, false, "Target 1", nFontOffset, dFib127, 0, pTarget1Color, myFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);

                                    sTagNameExt161 = "RectExt2" + CurrentBar;
                                    if(bDisplayTarget2Box)
                                    Draw.Rectangle(this, sTagNameExt161, false, tTimeStartRectangle, dFib141, tTimeEndRectangle, dFib161,  pTarget2Color, pTarget2Color,nTarget2Opacity);

                                    if(bDisplayTargetNames)
                                    Draw.Text(this, "Tar2" + CurrentBar, false, "Target 2", nFontOffset, dFib161, 0, pTarget2Color, myFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
                                }
                            }
                        }

                        // The same extension as the high path. While both flags are set, both
                        // blocks redraw the same tags with the same values on each bar.
                        if (bSwingLowFound)
                        {
                            if (bDisplayFibRetraceLine)
                            {
                                F618[0] = dFib618;
                                F500[0] = dFib500;
                            }
                            if (bDisplayTarget1Line)
                                F127[0] = dFib127;
                            if (bDisplayTarget2Line)
                                F161[0] = dFib161;
                            if (bDisplayLightRetraceLine)
                            {
                                F382[0] = dFib382;
                                F236[0] = dFib236;
                            }




                            if(bDisplayFibRetraceBox)
                                Draw.Rectangle(this, sTagName,         false, tTimeStartRectangle, dFib500, Time[0].Add(ts), dFib618, pRetraceColor, pRetraceColor, nRetraceOpacity);

                            // The order of the two prices does not matter to a rectangle, so this
                            // box covers the same 23.6% to 38.2% band as when it was first drawn.
                            if(bDisplayLightRetraceBox)
                                Draw.Rectangle(this, sTagNameCont,     false, tTimeStartRectangle, dFib236, Time[0].Add(ts), dFib382, pLightRetraceColor, pLightRetraceColor, nLightRetraceOpacity); 

                            if(bDisplayTarget1Box)
                                Draw.Rectangle(this, sTagNameExt127,    false, tTimeStartRectangle, dFib127, Time[0].Add(ts), dFib112, pTarget1Color, pTarget1Color, nTarget1Opacity);

                            if(bDisplayTarget2Box)
                                Draw.Rectangle(this, sTagNameExt161,    false, tTimeStartRectangle, dFib141, Time[0].Add(ts), dFib161, pTarget2Color, pTarget2Color, nTarget2Opacity);

                        }
                        // Set after the checks, as on the high side.
                        bSwingLowFound = true;
                    }
                    else
                    {
                        // Store the changed low and wait one bar to see whether it holds.
                        dSwingLow = Swing(nSwingSize).SwingLow[0];
                        bSwingLowFound = false;
                    }
                }
            }
            // Runs outside the first-tick block, on calls where the bar index is two below
            // Bars.Count, and only when Lock Boxes is off. It scans every drawing object on the
            // chart.
            if ((Bars.CurrentBar == Bars.Count - 2) && (bLockBox == false))
            {
                foreach (IDrawingTool drawingTool in DrawObjects)
                {
                    // Check for Rectangle drawing object types
                    if (drawingTool is NinjaTrader.NinjaScript.DrawingTools.Rectangle rectangle)
                    {
                        // Unlock only rectangles drawn by this script
                        if(rectangle.StartAnchor.IsNinjaScriptDrawn == true)
                            rectangle.IsLocked = false;
                    }
                }
            }
        }
        #region Properties

        /// <summary>
        /// Output series mapped onto Values by the AddPlot order in SetDefaults. They are hidden
        /// from the dialog and left out of XML because they hold results, not settings.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> F618
        {
            get { return Values[0]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> F127
        {
            get { return Values[1]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> F161
        {
            get { return Values[2]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> F500
        {
            get { return Values[3]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> F382
        {
            get { return Values[4]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> F236
        {
            get { return Values[5]; }
        }

        /// <summary>
        /// Index 6 is the moving-average line; its per-bar color is kept in PlotBrushes[6], not in
        /// the series.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> TrendLine
        {
            get { return Values[6]; }
        }


        [Display(ResourceType = typeof(Custom.Resource), Name = "Show Swing Line", GroupName = "TrendLine", Order=1)]
        [Browsable(false)]
        public bool ShowLightning2
        {
            get { return bShowLightning2; }
            set { bShowLightning2 = value; }
        }

        /// <summary>
        /// Swing strength, kept at 1 or more by the setter. It also sets the warm-up in
        /// OnBarUpdate: strength 1 starts at bar 4 and strength 20 at bar 22.
        /// </summary>
        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name="Swing Size", GroupName="Swing", Order=2)]
        public int SwingSize
        { get { return nSwingSize; }
          set { nSwingSize = Math.Max(1, value); }
        }


        [XmlIgnore()]
        [Browsable(false)]
        [Display(Name="Line Color", Description="", GroupName="Line Parameters")]
        public Brush LongColor
        {
            get { return eLongBrushColor; }
            set { eLongBrushColor = value; }
        }

        [Browsable(false)]
        public string LongColorSerialize
        {
            get { return Serialize.BrushToString(eLongBrushColor); }
            set { eLongBrushColor = Serialize.StringToBrush(value); }
        }


        [XmlIgnore()]
        [Browsable(false)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "UpTrend Line  Color", GroupName = "Line Parameters", Order=3)]
        public Brush UpTrendLightningColor
        {
            get { return pUpTrendLightningColor; }
            set { pUpTrendLightningColor = value; } 
        }

        [Browsable(false)]
        public string pUpTrendLightningColorSerialize
        {
            get { return Serialize.BrushToString(pUpTrendLightningColor); }
            set { pUpTrendLightningColor = Serialize.StringToBrush(value); }
        }


        [Browsable(false)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Line Width", GroupName = "Line Parameters", Order = 5)]
        public int LineWidth
        {
            get { return nLineWidth; }
            set { nLineWidth = Math.Max(1, value); }
        }



        /// <summary>
        /// Period for the trend-line average and for the EMA that filters setups; a value of 0 or
        /// less becomes 1.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Crossover Line", GroupName = "Crossover Line", Order = 5)]
        public int CrossOverLine
        {
            get { return nCrossOverLine; }
            set { nCrossOverLine = Math.Max(1, value); }
        }


        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Retrace" , GroupName = "Fib Retrace", Order = 1)]
        [Browsable(false)]
        public bool DisplayRetraceColor
        {
            get { return bDisplayRetraceColor; }
            set { bDisplayRetraceColor = value; }
        }

        [XmlIgnore()]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Retrace Color", GroupName = "Fib Retrace", Order = 2)]
        public Brush RetraceColor
        {
            get { return pRetraceColor; }
            set { pRetraceColor = value; }
        }

        /// <summary>
        /// Brushes do not serialize to XML, so each Brush property is marked XmlIgnore and paired
        /// with a hidden string property. That string property round-trips the brush through
        /// Serialize.BrushToString and StringToBrush when settings are saved and loaded.
        /// </summary>
        [Browsable(false)]
        public string pRetraceColorSerialize
        {
            get { return Serialize.BrushToString(pRetraceColor); }
            set { pRetraceColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// The field has no initializer, so the retrace plots start with the enum's default member
        /// unless the user picks a style.
        /// </summary>
        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Retrace Line Style", GroupName = "Fib Retrace", Order = 3)]
        public DashStyleHelper RetraceLineStyle
        {
            get { return eRetraceLineStyle; }
            set { eRetraceLineStyle = value; }
        }


        /// <summary>
        /// Applied to both plot 0 and plot 3 in Configure.
        /// </summary>
        [Display(Name = " Retrace Line Width", Order = 4, GroupName = "Fib Retrace")]
        public int RetraceLineWidth
        {
            get { return nRetraceLineWidth; }
            set { nRetraceLineWidth = Math.Max(1, value); }
        }



        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Target 1", GroupName = "Target 1", Order = 1)]
        [Browsable(false)]
        public bool DisplayTarget1Color
        {
            get { return bDisplayTarget1Color; }
            set { bDisplayTarget1Color = value; }
        }


        /// <summary>
        /// Used for the Target 1 plot, box and label text.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Target 1 Color", GroupName = "Target 1", Order = 2)]
        [XmlIgnore()]
        public Brush Target1Color
        {
            get { return pTarget1Color; }
            set { pTarget1Color = value;  }    
        }

        [Browsable(false)]
        public string pTarget1ColorSerialize
        {
            get { return Serialize.BrushToString(pTarget1Color); }
            set { pTarget1Color = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Target 1 Line Style", GroupName = "Target 1", Order = 3)]
        public DashStyleHelper Target1LineStyle
        {
            get { return eTarget1LineStyle; }
            set { eTarget1LineStyle = value; }
        }

        [Display(Name = "Target 1 Line Width", Order = 4, GroupName = "Target 1")]
        public int Target1LineWidth
        {
            get { return nTarget1LineWidth; }
            set { nTarget1LineWidth = Math.Max(1, value); }
        }



        [Browsable(false)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Target 2", GroupName = "Target 2", Order = 1)]
        public bool DisplayTarget2Color
        {
            get { return bDisplayTarget2Color; }
            set { bDisplayTarget2Color = value; }
        }



        /// <summary>
        /// Used for the Target 2 plot, box and label text.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Target 2 Color", GroupName = "Target 2", Order = 2)]
        [XmlIgnore()]
        public Brush Target2Color
        {
            get { return pTarget2Color; }
            set { pTarget2Color = value;  }    
        }

        [Browsable(false)]
        public string pTarget2ColorSerialize
        {
            get { return Serialize.BrushToString(pTarget2Color); }
            set { pTarget2Color = Serialize.StringToBrush(value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Target 2 Line Style", GroupName = "Target 2", Order = 3)]
        [NinjaScriptProperty]
        public DashStyleHelper Target2LineStyle
        {
            get { return eTarget2LineStyle; }
            set { eTarget2LineStyle = value; }
        }

        [Display(Name = "Target 2 Line Width", Order = 4, GroupName = "Target 2")]
        public int Target2LineWidth
        {
            get { return nTarget2LineWidth; }
            set { nTarget2LineWidth = Math.Max(1, value); }
        }




        [Browsable(false)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Light Retrace", GroupName = "Light Retrace", Order = 1)]
        public bool DisplayLightRetraceColor
        {
            get { return bDisplayLightRetraceColor; }
            set { bDisplayLightRetraceColor = value; }
        }


        /// <summary>
        /// Shared by plots 4 and 5 and by the light retrace box.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Light Retrace Color", GroupName = "Light Retrace", Order = 2)]
        [XmlIgnore()]
        public Brush LightRetraceColor
        {
            get { return pLightRetraceColor; }
            set { pLightRetraceColor = value;  }    
        }
        
        [Browsable(false)]
        public string pLightRetraceColorSerialize
        {
            get { return Serialize.BrushToString(pLightRetraceColor); }
            set { pLightRetraceColor = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Light Retrace Line Style", GroupName = "Light Retrace", Order = 3)]
        public DashStyleHelper LightRetraceLineStyle
        {
            get { return eLightRetraceLineStyle; }
            set { eLightRetraceLineStyle = value;  }      
        }

        [Display(Name = "Light Retrace Line Width", Order = 4, GroupName = "Light Retrace")]
        public int LightRetraceLineWidth
        {
            get { return nLightRetraceLineWidth; }
            set { nLightRetraceLineWidth = Math.Max(1, value);  }      
        }




        /// <summary>
        /// When off, TrendLine is never written and no per-bar brush is set, so no line appears.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Trend Line", GroupName = "Trend Line", Order = 0)]
        public bool DisplayTrendLine
        {
            get { return bDisplayTrendLine; }
            set { bDisplayTrendLine = value; }
        }


        /// <summary>
        /// Brush for bars where the chosen average rose since the previous bar.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Trend Line Up Color", GroupName = "Trend Line", Order = 1)]
        [XmlIgnore()]
        public Brush TrendLineUpColor
        {
            get { return pTrendLineUpColor; }
            set { pTrendLineUpColor = value;  }    
        }
        
        [Browsable(false)]
        public string pTrendLineUpColorSerialize
        {
            get { return Serialize.BrushToString(pTrendLineUpColor); }
            set { pTrendLineUpColor = Serialize.StringToBrush(value); }
        }


        /// <summary>
        /// Brush for bars where the chosen average was flat or fell.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Trend Line Down Color", GroupName = "Trend Line", Order = 2)]
        [XmlIgnore()]
        public Brush TrendLineDownColor
        {
            get { return pTrendLineDownColor; }
            set { pTrendLineDownColor = value;  }    
        }
        
        [Browsable(false)]
        public string pTrendLineDownColorSerialize
        {
            get { return Serialize.BrushToString(pTrendLineDownColor); }
            set { pTrendLineDownColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// Unlike the other width setters, this one allows 0.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Trend Line Width", GroupName = "Trend Line", Order = 3)]
        public int TrendLineWidth
        {
            get { return nTrendLineWidth; }
            set { nTrendLineWidth = Math.Max(0, value);  }      
        }

        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Trend Line Style", GroupName = "Trend Line", Order = 4)]
        public DashStyleHelper TrendLineStyle
        {
            get { return eTrendLineStyle; }
            set { eTrendLineStyle = value;  }      
        }


        /// <summary>
        /// Copied onto plot 6 in Configure, so the trend line can be drawn in a style other than a
        /// line.
        /// </summary>
        [Display(Name = "Trend Line Plot Style", Description = "", GroupName = "Trend Line", Order = 5)]
        public PlotStyle TrendLinePlotStyle
        {
            get { return eTrendLinePlotStyle; }
            set { eTrendLinePlotStyle = value; }
        }

        /// <summary>
        /// Area opacity for the boxes. Each setter keeps it at 1 or more, and the default is 5.
        /// </summary>
        [Display(Name = "Target 2 Opacity", Order = 5, GroupName = "Target 2")]
        public int Target2Opacity
        {
            get { return nTarget2Opacity; }
            set { nTarget2Opacity = Math.Max(1, value);  }      
        }
        [Display(Name = "Target 1 Opacity", Order = 5, GroupName = "Target 1")]
        public int Target1Opacity
        {
            get { return nTarget1Opacity; }
            set { nTarget1Opacity = Math.Max(1, value);  }      
        }
        [Display(Name = "Retrace Opacity", Order = 5, GroupName = "Fib Retrace")]
        public int RetraceOpacity
        {
            get { return nRetraceOpacity; }
            set { nRetraceOpacity = Math.Max(1, value);  }      
        }
        [Display(Name = "Light Retrace Opacity", Order = 5, GroupName = "Light Retrace")]
        public int LightRetraceOpacity
        {
            get { return nLightRetraceOpacity; }
            set { nLightRetraceOpacity = Math.Max(1, value);  }      
        }



        /// <summary>
        /// Negative orders place the line and box switches ahead of the color and style settings in
        /// the same group.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Target 1 Line", GroupName = "Target 1", Order = -2)]
        public bool DisplayTarget1Line
        {
            get { return bDisplayTarget1Line; }
            set { bDisplayTarget1Line = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Target 1 Box", GroupName = "Target 1", Order = -1)]
        public bool DisplayTarget1Box
        {
            get { return bDisplayTarget1Box; }
            set { bDisplayTarget1Box = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Target 2 Line", GroupName = "Target 2", Order = -2)]
        public bool DisplayTarget2Line
        {
            get { return bDisplayTarget2Line; }
            set { bDisplayTarget2Line = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Target 2 Box", GroupName = "Target 2", Order = -1)]
        public bool DisplayTarget2Box
        {
            get { return bDisplayTarget2Box; }
            set { bDisplayTarget2Box = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Light Retrace Line", GroupName = "Light Retrace", Order = -2)]
        public bool DisplayLightRetraceLine
        {
            get { return bDisplayLightRetraceLine; }
            set { bDisplayLightRetraceLine = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Light Retrace Box", GroupName = "Light Retrace", Order = -1)]
        public bool DisplayLightRetraceBox
        {
            get { return bDisplayLightRetraceBox; }
            set { bDisplayLightRetraceBox = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Fib Retrace Line", GroupName = "Fib Retrace", Order = -2)]
        public bool DisplayFibRetraceLine
        {
            get { return bDisplayFibRetraceLine; }
            set { bDisplayFibRetraceLine = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Fib Retrace Box", GroupName = "Fib Retrace", Order = -1)]
        public bool DisplayFibRetraceBox
        {
            get { return bDisplayFibRetraceBox; }
            set { bDisplayFibRetraceBox = value; }
        }

        /// <summary>
        /// Read only by the unlock pass at the end of OnBarUpdate.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Lock Boxes", GroupName = "Box", Order = -1)]
        public bool LockBox
        {
            get { return bLockBox; }
            set { bLockBox = value; }
        }


        /// <summary>
        /// Controls the Target 1 and Target 2 labels drawn when a setup is built; they are not
        /// redrawn on later bars.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Target Names", GroupName = "Target", Order = -1)]
        public bool DisplayTargetNames
        {
            get { return bDisplayTargetNames; }
            set { bDisplayTargetNames = value; }
        }

        /// <summary>
        /// Read in Configure to build myFont.
        /// </summary>
        [Display(Name = "Target Font Size", Order = 5, GroupName = "Target")]
        public int TargetFontSize
        {
            get { return nTargetFontSize; }
            set { nTargetFontSize = Math.Max(1, value);  }      
        }

        /// <summary>
        /// Bars back passed to Draw.Text. The minimum of 1 keeps labels at least one bar left of
        /// the setup bar.
        /// </summary>
        [Display(Name = "Font Offset", Order = 6, GroupName = "Target")]
        public int FontOffset
        {
            get { return nFontOffset; }
            set { nFontOffset = Math.Max(1, value);  }      
        }


        /// <summary>
        /// Selects the average for the trend line only, since the setup filter always uses the EMA.
        /// It is set to EMA in SetDefaults.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Trend Type", GroupName = "Trend Type", Order = 3)]
        public eFibTargetEnumssi eFibTargetEnumeration { get; set; }

        #endregion
    }
}

#region NinjaScript generated code. Neither change nor remove. 

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator
	{
		/// <summary>
		/// Instances created through the helpers below, reused when a later request has the same
		/// input.
		/// </summary>
		private OBVIVAN.RenraVan[] cacheRenraVan;
		/// <summary>
		/// Uses the calling script's own Input series.
		/// </summary>
		public OBVIVAN.RenraVan RenraVan()
		{
			return RenraVan(Input);
		}

		/// <summary>
		/// Scans the cache for an instance whose input matches. Otherwise it hands a new instance
		/// and the cache array, by reference, to CacheIndicator and returns its result.
		/// </summary>
		public OBVIVAN.RenraVan RenraVan(ISeries<double> input)
		{
			if (cacheRenraVan != null)
				for (int idx = 0; idx < cacheRenraVan.Length; idx++)
					if (cacheRenraVan[idx] != null &&  cacheRenraVan[idx].EqualsInput(input))
						return cacheRenraVan[idx];
			return CacheIndicator<OBVIVAN.RenraVan>(new OBVIVAN.RenraVan(), input, ref cacheRenraVan);
		}
	}
}

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public partial class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// A Market Analyzer column forwards to its hosted indicator's helper, so the same cache
		/// lookup applies.
		/// </summary>
		public Indicators.OBVIVAN.RenraVan RenraVan()
		{
			return indicator.RenraVan(Input);
		}

		public Indicators.OBVIVAN.RenraVan RenraVan(ISeries<double> input )
		{
			return indicator.RenraVan(input);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy
	{
		/// <summary>
		/// A strategy forwards in the same way through its indicator helper.
		/// </summary>
		public Indicators.OBVIVAN.RenraVan RenraVan()
		{
			return indicator.RenraVan(Input);
		}

		public Indicators.OBVIVAN.RenraVan RenraVan(ISeries<double> input )
		{
			return indicator.RenraVan(input);
		}
	}
}

#endregion
