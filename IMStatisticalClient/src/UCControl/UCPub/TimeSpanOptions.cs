/*
 * Twelve time-span choices numbered 0 to 11, ending with NONE at 11.
 */
namespace IMStatisticalClient.UCControl.UCPub
{
    public enum TimeSpanOptions
    {
        BY = 0,
        SY = 1,
        BJD = 2,
        SBN = 3,
        XBN = 4,
        JN = 5,
        QN = 6,
        ZDYRQ = 7,
        ZDYYF = 8,
        ZDYJD = 9,
        ZDYND = 10,
        NONE = 11
    }
}
