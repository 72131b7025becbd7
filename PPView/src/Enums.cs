namespace PPView
{
    /// <summary>
    /// Indices into ImageList16x16 (server 0, remote 1, lun 2, path 3) and ImageList32x32.
    /// </summary>
    public enum Icons
    {
        HOST = 0,
        LUN = 2,
        PATH = 3
    }

    /// <summary>
    /// ULONG values the DSM reports: the PrimaryPath flag of DSM_Paths and the PathState of the
    /// path statistics.
    /// </summary>
    public enum ulAsEnum : uint
    {
        ULONG_IS_NOT_PRIMARY_PATH = 0,
        ULONG_IS_PRIMARY_PATH = 1,
        ULONG_LB_PATH_STATE_ACTIVE = 1,
        ULONG_LB_PATH_STATE_ACTIVE_NORMAL = 2
    }

    /// <summary>
    /// MPIO load balance policies, numbered as szLBPolilcies and ChangeLBPolicy number them.
    /// </summary>
    public enum MPIO_LB_POLICY : uint
    {
        MPIO_LB_FAILOVER = 1,
        MPIO_LB_ROUND_ROBIN = 2,
        MPIO_LB_ROUND_ROBIN_WITH_SUBSET = 3,
        MPIO_LB_WEIGHTED_PATHS = 4
    }
}
