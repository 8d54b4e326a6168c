/*
 * Pairs a label shown in CCTimeSpan's period list with the option that selecting it applies.
 */
namespace IMStatisticalClient.UCControl.UCPub
{
    public class TimeSpanModel
    {
        public TimeSpanModel(string _DisplayName, TimeSpanOptions _option)
        {
            DisplayName = _DisplayName;
            Option = _option;
        }

        public string DisplayName { get; set; }

        public TimeSpanOptions Option { get; set; }
    }

}
