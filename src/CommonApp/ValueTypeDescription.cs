namespace IxleRa.EVRANO.CommonApp.Platform.BO
{
    /// <summary>
    /// How a chart series' values are shown.
    /// </summary>
    public enum ValueTypeDescription
    {
        Number,
        Time
    }
}
