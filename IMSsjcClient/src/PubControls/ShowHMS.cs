namespace IMSsjcClient.PubControls
{
    /// <summary>
    /// Which parts DateTimeEx shows besides year, month and day: None the date only, Month year
    /// and month, Hour/HourMinute/HourMinuteSecond the date with that much of the time.
    /// </summary>
    public enum ShowHMS
    {
        None,
        Month,
        Hour,
        HourMinute,
        HourMinuteSecond
    }
}
