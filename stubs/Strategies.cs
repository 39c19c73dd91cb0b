// Stand-in for the NinjaTrader 8 platform's strategy and Market Analyzer column bases
// (NinjaTrader.NinjaScript.Strategies and .MarketAnalyzerColumns): the other halves of their
// partial classes, with the input they run on and the indicator through which they create indicators.
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class Strategy : NinjaScriptBase
    {
        private readonly Indicator indicator = new Indicator();
    }
}

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
    public partial class MarketAnalyzerColumn
    {
        private readonly Indicator indicator = new Indicator();
    }
}
