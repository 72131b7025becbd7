using System;

namespace PPView
{
    /// <summary>
    /// One MPIO event of this product as the viewer lists it. uiSeverity indexes szSeverity
    /// (0 Error, 1 Warning, 2 Information); ui64Time is the driver's FILETIME stamp.
    /// </summary>
    [Serializable]
    public class Event
    {
        public string szMessage;
        public UInt64 ui64Time;
        public UInt32 uiSeverity;
        public bool bRefresh;
    }
}
