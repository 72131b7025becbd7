namespace PPView
{
    /// <summary>
    /// Names and file names of the product, shared by the viewer and the events service. The
    /// registry key SOFTWARE\CompanyName\ProductNameShort, the events file and the DSM's WMI
    /// class prefix are built from them, so both programs must read them from this one class.
    /// </summary>
    public static class HelpStrings
    {
        public const string CompanyName = "PerfectPath Software";
        public const string CompanyNameShort = "PPS";
        public const string ProductName = "PerfectPath View";
        public const string ProductNameShort = "PerfectPath";
        public const string DSMName = "PerfectPathDSM";
        public const string HelpFileName = "PerfectPath.chm";
        public const string LogFileName = "PerfectPathTrace.log";
        public const string EventsLogFileName = ProductNameShort + "Events.txt";
        public const string SplashScreenEnabled = "1";
    }
}
