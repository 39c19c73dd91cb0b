namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
    /// <summary>
    /// The Trend Type setting: the average that the trend line plots.
    /// </summary>
    public enum eFibTargetEnumssi
    {
        EMA,
        SMA,
        HMA
    }
}
