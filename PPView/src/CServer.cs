using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Management;
using System.Xml.Serialization;
using System.IO;
using System.Threading;

namespace PPView
{
    [Serializable()]
    public class CServer : ISerializable
    {
        #region data members
        // events
        public delegate void EventDelegate(Object from, Event args); 
        public event EventDelegate newEvents;
        // Logging event, subscribers can choose to log events or not.
        public delegate void LoggingDelegate(Object from, string szFunctionName, string szMessage, string szExtraInfo, int dErrorType);
        public event LoggingDelegate logTraces;
        // error types for logging data
        const int ERROR = 1;
        const int WARNING = 2;
        const int INFORMATION = 3;
        const int TRACE = 4;
        // server attributes
        private String m_szHostName;
        private String m_szOperatingSystem;
        private String m_szOSVersion;
        private String m_szCSDVersion;
        private String m_szManufacturer;
        private int m_dIsRemote;
        /// <summary>
        /// The order of this array is the numbering the driver uses in "LB policy" event messages.
        /// HandleNewEvent indexes it directly by that digit, so entries must not be reordered or
        /// removed.
        /// </summary>
        public String[] szLBPolilcies = { "None", "Fail Over", "Round-Robin", "Round-Robin with Subset", "Least Queue Depth" };
        private bool m_bAutoLoadBalance;
        private UInt32 m_uiRoundRobinBatchCount;
        private ManagementScope m_Scope;
        // Event watcher
        private ManagementEventWatcher m_EventWatcher;
        // list of MPIO LUNs. 
        private List<CMPIOLun> m_llLuns;
        // list of MPIO Paths.
        private List<CMPIOPath> m_llPaths;
        // list of ip addresses
        private List<String> m_llIPAddress;
        // list of events
        private List<Event> m_llEvents;
        #endregion

        #region C# Code

        public string HostName
        {
            get
            {
                return m_szHostName;
            }
            set
            {
                m_szHostName = value;
            }
        }

        public string OperatingSystem
        {
            get
            {
                return m_szOperatingSystem;
            }
            set
            {
                m_szOperatingSystem = value;
            }
        }

        public string OSVersion
        {
            get
            {
                return m_szOSVersion;
            }
            set
            {
                m_szOSVersion = value;
            }
        }

        public string CSDVersion
        {
            get
            {
                return m_szCSDVersion;
            }
            set
            {
                m_szCSDVersion = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return m_szManufacturer;
            }
            set
            {
                m_szManufacturer = value;
            }
        }

        public int IsRemote
        {
            get
            {
                return m_dIsRemote;
            }
            set
            {
                m_dIsRemote = value;
            }
        }

        public bool AutoLoadBalance
        {
            get
            {
                return m_bAutoLoadBalance;
            }
            set
            {
                m_bAutoLoadBalance = value;
            }
        }

        public UInt32 RoundRobinBatchCount
        {
            get
            {
                return m_uiRoundRobinBatchCount;
            }
            set
            {
                m_uiRoundRobinBatchCount = value;
            }
        }

        public ManagementScope Scope
        {
            get
            {
                return m_Scope;
            }
            set
            {
                m_Scope = value;
            }
        }

        public ManagementEventWatcher EventWatcher
        {
            get
            {
                return m_EventWatcher;
            }
            set
            {
                m_EventWatcher = value;
            }
        }

        public List<CMPIOLun> Luns
        {
            get
            {
                return m_llLuns;
            }
            set
            {
                m_llLuns = value;
            }
        }

        public List<CMPIOPath> Paths
        {
            get
            {
                return m_llPaths;
            }
            set
            {
                m_llPaths = value;
            }
        }

        public List<String> IPAddress
        {
            get
            {
                return m_llIPAddress;
            }
            set
            {
                m_llIPAddress = value;
            }
        }

        public List<Event> ServerEvents
        {
            get
            {
                return m_llEvents;
            }
            set
            {
                m_llEvents = value;
            }
        }

        #region Deserialization Constructor
        /// <summary>
        /// Only the five text attributes and the two lists are restored. IsRemote, the event list,
        /// the scope and the round-robin and auto-balance values are left at their defaults, and
        /// the event list and scope are null. This is why the list helpers check for null.
        /// </summary>
        public CServer(SerializationInfo info, StreamingContext context)
        {
            m_szHostName = info.GetString("HostName");
            m_szOperatingSystem = info.GetString("OperatingSystem");
            m_szOSVersion = info.GetString("OSVersion");
            m_szCSDVersion = info.GetString("CSDVersion");
            m_szManufacturer = info.GetString("Manufacturer");
            m_llLuns = (List<CMPIOLun>)info.GetValue("Luns", typeof(List<CMPIOLun>));
            m_llPaths = (List<CMPIOPath>)info.GetValue("Paths", typeof(List<CMPIOPath>));
        }
        #endregion
        #region Serialization method
        /// <summary>
        /// Writes exactly the keys the deserialization constructor reads. A key added on one side
        /// must be added on the other.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("HostName", m_szHostName);
            info.AddValue("OperatingSystem", m_szOperatingSystem);
            info.AddValue("OSVersion", m_szOSVersion);
            info.AddValue("CSDVersion", m_szCSDVersion);
            info.AddValue("Manufacturer", m_szManufacturer);
            info.AddValue("Luns", m_llLuns);
            info.AddValue("Paths", m_llPaths);
        }
        #endregion
        public CServer()
        {
            // New servers start marked as remote (1).
            m_dIsRemote = 1;
            m_llLuns = new List<CMPIOLun>();
            m_llPaths = new List<CMPIOPath>();
            m_llEvents = new List<Event>();
            m_Scope = new ManagementScope();
        }

        public CServer(String szHostName)
        {
            m_szHostName = szHostName;
            m_dIsRemote = 1;
            m_llLuns = new List<CMPIOLun>();
            m_llPaths = new List<CMPIOPath>();
            m_llEvents = new List<Event>();
            m_Scope = new ManagementScope();
        }

        public string GetHostName()
        {
            return m_szHostName;
        }

        public string GetOperatingSystem()
        {
            return m_szOperatingSystem;
        }

        public void SetOperatingsystem(string szOperatingSystem)
        {
            m_szOperatingSystem = szOperatingSystem;
        }

        public string GetOSVersion()
        {
            return m_szOSVersion;
        }

        public void SetOSVersion(string szVersion)
        {
            m_szOSVersion = szVersion;
        }

        public string GetManufacturer()
        {
            return m_szManufacturer;
        }

        public void SetManufacturer(string szManufacturer)
        {
            m_szManufacturer = szManufacturer;
        }

        /// <summary>
        /// Returns 1 when a LUN with the same instance name is already present, compared with case,
        /// and leaves the list unchanged. Returns 0 when the LUN is appended.
        /// </summary>
        public UInt32 AddLun(CMPIOLun cLun)
        {
            if(m_llLuns == null)
            {
                m_llLuns = new List<CMPIOLun>();
            }
            for (int dIndex = 0; dIndex < m_llLuns.Count; dIndex++)
            {
                if (cLun.GetInstanceName().Equals(m_llLuns[dIndex].GetInstanceName().ToString()))
                {
                    // already in the list
                    return 1;
                }
            }
            m_llLuns.Add(cLun);
            return 0;
        }

        /// <summary>
        /// Returns 1 when a path with the same path id exists, and 0 when the path is appended. A
        /// null list is created on demand.
        /// </summary>
        public UInt32 AddPath(CMPIOPath cPath)
        {
            if(m_llPaths == null)
            {
                m_llPaths = new List<CMPIOPath>();
            }
            for (int dIndex = 0; dIndex < m_llPaths.Count; dIndex++)
            {
                if (cPath.GetPathId().Equals(m_llPaths[dIndex].GetPathId()))
                {
                    // already in the list
                    return 1;
                }
            }
            m_llPaths.Add(cPath);
            return 0;
        }

        public int GetLunCount()
        {
            if(m_llLuns == null)
            {
                return 0;
            }
            return m_llLuns.Count;
        }

        public int GetPathCount()
        {
            if(m_llPaths == null)
            {
                return 0;
            }
            return m_llPaths.Count;
        }

        public CMPIOLun GetLunAt(int index)
        {
            if(m_llLuns == null)
            {
                return null;
            }
            // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException. A null list
            // returns null instead.
            return m_llLuns[index];
        }
        // list of LUNs
        public List<CMPIOLun> GetLuns()
        {
            if(m_llLuns == null)
            {
                return null;
            }
            return m_llLuns;
        }

        public CMPIOPath GetPathAt(int index)
        {
            if(m_llPaths == null)
            {
                return null;
            }
            return m_llPaths[index];
        }
        // list of paths
        public List<CMPIOPath> GetPaths()
        {
            if(m_llPaths == null)
            {
                return null;
            }
            return m_llPaths;
        }
        // LUN based on instance
        public CMPIOLun GetLunByInstanceName(string szInstanceName)
        {
            if(m_llLuns == null)
            {
                return null;
            }
            for (int dIndex = 0; dIndex < m_llLuns.Count; dIndex++)
            {
                if (m_llLuns[dIndex].InstanceName.ToUpper().Contains(szInstanceName.ToUpper()))
                {
                    return m_llLuns[dIndex];
                }
            }
            // if here LUN not found
            return null;
        }
        // path based on path Identifier
        public CMPIOPath GetPathByPathId(UInt64 u64PathId)
        {
            if(m_llPaths == null)
            {
                return null;
            }
            for (int dIndex = 0; dIndex < m_llPaths.Count; dIndex++)
            {
                if (m_llPaths[dIndex].PathId.Equals(u64PathId))
                {
                    return m_llPaths[dIndex];
                }
            }
            // if here path not found
            return null;
        }
        // is LUN alpready added
        public int IsLunAlreadyAdded(string szInstanceName)
        {
            if (m_llLuns == null)
            {
                return -1;
            }
            for (int dIndex = 0; dIndex < m_llLuns.Count; dIndex++)
            {
                if (szInstanceName.ToUpper().Equals(m_llLuns[dIndex].InstanceName.ToUpper()))
                {
                    return dIndex;
                }
            }
            // if here return -1
            return -1;
        }
        // is Path in the path list
        public int IsPathAlreadyAdded(UInt64 uiPathId)
        {
            if(m_llPaths == null)
            {
                return -1;
            }
            for (int dIndex = 0; dIndex < m_llPaths.Count; dIndex++)
            {
                if (uiPathId.Equals(m_llPaths[dIndex].GetPathId()))
                {
                    return dIndex;
                }
            }
            // if here return -1
            return -1;
        }

        /// <summary>
        /// Each LUN's DSMPaths is emptied before the LUN list itself is cleared.
        /// </summary>
        public void DeleteLuns()
        {
            foreach (CMPIOLun lun in m_llLuns)
            {
                lun.DSMPaths.Clear();
            }
            m_llLuns.Clear();
        }

        public void DeletePaths()
        {
            m_llPaths.Clear();
        }

        /// <summary>
        /// Returns one CPerfInfo per path of the matching LUN instance. The match is exact and
        /// case-sensitive. No matching instance gives an empty list, and any WMI or cast failure
        /// gives null.
        /// </summary>
        public List<CPerfInfo> GetPerformanceCounterForLun(string szLunInstanceName)
        {
            // tracing
            LogTraces("GetPerformanceCounterForLun", "Enter", "", INFORMATION);
            try
            {
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\WMI";
                // get the path for counter class
                ManagementPath ViewPath = new ManagementPath("PerfectPathDSM_QueryStatistics");
                // get the class object
                ManagementClass VQSClass = new ManagementClass(Scope, ViewPath, null);
                // get all the instances of the object, this should be only one
                ManagementObjectCollection VQSCollection = VQSClass.GetInstances();
                List<CPerfInfo> llPerfInfo = new List<CPerfInfo>();
                // now we should have one and only instance
                foreach (ManagementObject VQS in VQSCollection)
                {
                    // get the instance name
                    string szVQSInstanceName = VQS["InstanceName"].ToString();
                    // does the instance name match the lun instance name that we want
                    if (szVQSInstanceName.Equals(szLunInstanceName))
                    {
                        // PerfInfo is an array of embedded objects with one entry per path. Each
                        // cast below must match the WMI type exactly, or unboxing throws. The read
                        // and write counts are UInt32, and the others are UInt64.
                        ManagementBaseObject[] aoVQSPerfInfo = (ManagementBaseObject[])VQS["PerfInfo"];
                        foreach (ManagementBaseObject oVQSPerfInfo in aoVQSPerfInfo)
                        {
                            // get CPerfInfo object
                            CPerfInfo cPerfInfo = new CPerfInfo();
                            // Set the integer values
                            cPerfInfo.PathId = (UInt64)oVQSPerfInfo["PathId"];
                            cPerfInfo.NumberOfReads = (UInt32)oVQSPerfInfo["NumberReads"];
                            cPerfInfo.NumberOfWrites = (UInt32)oVQSPerfInfo["NumberWrites"];
                            cPerfInfo.BytesRead = (UInt64)oVQSPerfInfo["BytesRead"];
                            cPerfInfo.BytesWritten = (UInt64)oVQSPerfInfo["BytesWritten"];
                            cPerfInfo.NumberOfNonIOs = (UInt64)oVQSPerfInfo["NumberNonIOs"];
                            cPerfInfo.QueueDepth = (UInt64)oVQSPerfInfo["QueueDepth"];
                            cPerfInfo.NumberOfRetries = (UInt64)oVQSPerfInfo["NumberRetries"];
                            cPerfInfo.NumberOfFailures = (UInt64)oVQSPerfInfo["NumberFailures"];
                            cPerfInfo.ActiveState = (UInt64)oVQSPerfInfo["PathState"];
                            // add performance counter to the list
                            llPerfInfo.Add(cPerfInfo);
                        }
                        // Only the first instance whose name matches is read.
                        break;
                    }
                }
                // tracing
                LogTraces("GetPerformanceCounterForLun", "Exit", "", INFORMATION);
                return llPerfInfo;
            }
            catch (Exception ex)
            {
                LogTraces("GetPerformanceCounterForLun", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("GetPerformanceCounterForLun", "Exit", "", INFORMATION);
                return null;
            }
        }

        /// <summary>
        /// When the LUN or the path id is not found, this returns a CPerfInfo with default values.
        /// Null is returned only on an exception, so callers can tell the two cases apart.
        /// </summary>
        public CPerfInfo GetPerformanceCounterForPath(string szLunInstanceName, UInt64 u64PathId)
        {
            // tracing
            LogTraces("GetPerformanceCounterForPath", "Enter", "", INFORMATION);
            try
            {
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\WMI";
                // get the path for counter class
                ManagementPath ViewPath = new ManagementPath("PerfectPathDSM_QueryStatistics");
                // get the class object
                ManagementClass VQSClass = new ManagementClass(Scope, ViewPath, null);
                // get all the instances of the object, this should be only one
                ManagementObjectCollection VQSCollection = VQSClass.GetInstances();
                CPerfInfo cPerfInfo = new CPerfInfo();
                // now we should have one and only instance
                foreach (ManagementObject VQS in VQSCollection)
                {
                    // get the instance name
                    string szVQSInstanceName = VQS["InstanceName"].ToString();
                    // does the instance name match the lun instance name that we want
                    if (szVQSInstanceName.Equals(szLunInstanceName))
                    {
                        ManagementBaseObject[] aoVQSPerfInfo = (ManagementBaseObject[])VQS["PerfInfo"];
                        foreach (ManagementBaseObject oVQSPerfInfo in aoVQSPerfInfo)
                        {
                            if (u64PathId.Equals((UInt64)oVQSPerfInfo["PathId"]))
                            {
                                // Set the integer values
                                cPerfInfo.PathId = (UInt64)oVQSPerfInfo["PathId"];
                                cPerfInfo.NumberOfReads = (UInt32)oVQSPerfInfo["NumberReads"];
                                cPerfInfo.NumberOfWrites = (UInt32)oVQSPerfInfo["NumberWrites"];
                                cPerfInfo.BytesRead = (UInt64)oVQSPerfInfo["BytesRead"];
                                cPerfInfo.BytesWritten = (UInt64)oVQSPerfInfo["BytesWritten"];
                                cPerfInfo.NumberOfNonIOs = (UInt64)oVQSPerfInfo["NumberNonIOs"];
                                cPerfInfo.QueueDepth = (UInt64)oVQSPerfInfo["QueueDepth"];
                                cPerfInfo.NumberOfRetries = (UInt64)oVQSPerfInfo["NumberRetries"];
                                cPerfInfo.NumberOfFailures = (UInt64)oVQSPerfInfo["NumberFailures"];
                                cPerfInfo.ActiveState = (UInt64)oVQSPerfInfo["PathState"];
                                break;
                            }
                        }
                        break;
                    }
                }
                // tracing
                LogTraces("GetPerformanceCounterForPath", "Exit", "", INFORMATION);
                return cPerfInfo;
            }
            catch (Exception ex)
            {
                LogTraces("GetPerformanceCounterForPath", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("GetPerformanceCounterForPath", "Exit", "", INFORMATION);
                return null;
            }
        }

        /// <summary>
        /// Reads the LUN's current DSM_QueryLBPolicy, copies it, sets the new policy and marks
        /// which paths are primary, then calls DsmSetLoadBalancePolicy on the DSM_LB_Operations
        /// instance with the same name. Returns 0 when Status is 0. Returns -1 on a nonzero status,
        /// when no instance matches, or on an exception.
        /// </summary>
        public int ChangeLoadBalancePolicy(string szLunName, UInt32 uiLbPolicy, List<UInt64> lu64PathIds)
        {
            // tracing
            LogTraces("ChangeLoadBalancePolicy", "Enter", "", INFORMATION);
            try
            {
                Boolean bFoundPathId;
                bFoundPathId = false;
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\WMI";
                // get the path for LB policy class
                ManagementPath ViewPath = new ManagementPath("DSM_QueryLBPolicy");
                // get the class object
                ManagementClass VQSClass = new ManagementClass(Scope, ViewPath, null);
                // get all the instances of the object, this should be only one
                ManagementObjectCollection VQSCollection = VQSClass.GetInstances();
                // now we should have one and only instance
                foreach (ManagementObject VQS in VQSCollection)
                {
                    // get the instance name
                    string szVQSInstanceName = VQS["InstanceName"].ToString();
                    // does the instance name match the lun instance name that we want
                    if (szVQSInstanceName.Equals(szLunName))
                    {
                        // Get a copy of the object
                        ManagementBaseObject oMethodParams;
                        // Get the method parameters
                        ManagementBaseObject oLbPolicyParams;
                        InvokeMethodOptions imoPut;
                        imoPut = new InvokeMethodOptions();
                        // Setting the policy may take the driver a while, so the call waits up to
                        // one minute before timing out.
                        imoPut.Timeout = TimeSpan.FromMinutes(1);
                        oLbPolicyParams = (ManagementBaseObject)VQS["LoadBalancePolicy"];
                        // Set the objects property.
                        oMethodParams = (ManagementBaseObject)oLbPolicyParams.Clone();
                        // get LB Policy paths
                        ManagementBaseObject[] oLBParams = (ManagementBaseObject[])oLbPolicyParams["DSM_Paths"];
                        // The new path array has the same length and order as the current one.
                        // Only the flags below differ.
                        ManagementBaseObject[] oLBPaths = new ManagementBaseObject[oLBParams.Length];
                        // grab the current management based objects
                        int dIndex = 0;
                        foreach (ManagementBaseObject LbPaths in oLBParams)
                        {
                            // copy the path
                            oLBPaths[dIndex] = (ManagementBaseObject)LbPaths.Clone();
                            // set the DSM Path ID
                            oLBPaths[dIndex]["DsmPathId"] = (UInt64)LbPaths["DsmPathId"];
                            // Set the Reserved bits
                            oLBPaths[dIndex]["Reserved"] = 1;
                            // Is this a primary path
                            bFoundPathId = false;
                            // loop through the path ids to see if we can find it.
                            foreach (UInt64 LbPathId in lu64PathIds)
                            {
                                // if the LB Path ID is equal to the paths we should mark it as a primary path.
                                if (LbPathId.Equals((UInt64)LbPaths["DsmPathId"]))
                                {
                                    // The flag is written to the original path object as well as
                                    // to its copy. Only the copy is sent to the driver.
                                    LbPaths.SetPropertyValue("PrimaryPath", 1);
                                    oLBPaths[dIndex]["PrimaryPath"] = 1;
                                    bFoundPathId = true;
                                }
                            }
                            // Every path is sent with a weight of 0.
                            oLBPaths[dIndex]["PathWeight"] = 0;
                            if (!bFoundPathId)
                            {
                                LbPaths.SetPropertyValue("PrimaryPath", 0);
                                oLBPaths[dIndex]["PrimaryPath"] = 0;
                            }
                            dIndex++;
                        }
                        // set the parameter for Load Balance Policy
                        oMethodParams["LoadBalancePolicy"] = uiLbPolicy;
                        oMethodParams["Version"] = 1;
                        oMethodParams["Reserved"] = 1;
                        // The count sent must equal the number of entries in DSM_Paths.
                        oMethodParams["DSMPathCount"] = oLBPaths.Length;
                        oMethodParams["DSM_Paths"] = oLBPaths;
                        // Create another management based object and copy the parameters needed in the object invoking the DsmSetLoadBalancePolicy method.
                        // No need to check if the clone failed because we selected this from the class
                        // clone the paramter
                        ManagementBaseObject oMethodParamClone = (ManagementBaseObject)oMethodParams.Clone();
                        // get the path for LB operations class
                        ManagementPath ViewPath2 = new ManagementPath("DSM_LB_Operations");
                        // get the class object
                        ManagementClass VQSClass2 = new ManagementClass(Scope, ViewPath2, null);
                        // get all the instances of the object, this should be only one
                        ManagementObjectCollection VQSCollection2 = VQSClass2.GetInstances();
                        ManagementOperationObserver op = new ManagementOperationObserver();
                        foreach (ManagementObject VQS2 in VQSCollection2)
                        {
                            // get the instance name
                            string szVQSInstanceName2 = VQS2["InstanceName"].ToString();
                            // does the instance name match the lun instance name that we want
                            if (szLunName.Equals(szVQSInstanceName2))
                            {
                                ManagementBaseObject oInparams = VQS2.GetMethodParameters("DsmSetLoadBalancePolicy");
                                oInparams["LoadBalancePolicy"] = oMethodParamClone;
                                ManagementBaseObject outparams = VQS2.InvokeMethod("DsmSetLoadBalancePolicy", oInparams, imoPut);
                                // A Status that is not UInt32 throws here and ends in the catch
                                // with -1. Both returns here skip the Exit trace.
                                if ( (UInt32) outparams["Status"] == 0)
                                {
                                    return 0;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                        }
                    }
                }
                // tracing
                LogTraces("ChangeLoadBalancePolicy", "Exit", "", INFORMATION);
                return -1;
            }
            catch (Exception ex)
            {
                LogTraces("ChangeLoadBalancePolicy", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("ChangeLoadBalancePolicy", "Exit", "", INFORMATION);
                return -1;
            }
        }

        /// <summary>
        /// Writes all five timer values to every MPIO_TIMERS_COUNTERS instance, and Put commits
        /// each one. Returns 0 even when no instance exists. Returns -1 only on an exception.
        /// </summary>
        public int SetMPIOCounters(CMPIOCounter mpioCtr)
        {
            // tracing
            LogTraces("SetMPIOCounters", "Enter", "", INFORMATION);
            try
            {
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\WMI";
                // get the path for counter class
                ManagementPath ViewPath = new ManagementPath("MPIO_TIMERS_COUNTERS");
                // get the class object
                ManagementClass VQSClass = new ManagementClass(Scope, ViewPath, null);
                // get all the instances of the object, this should be only one
                ManagementObjectCollection VQSCollection = VQSClass.GetInstances();
                // now we should have one and only instance
                foreach (ManagementObject VQS in VQSCollection)
                {
                    VQS.SetPropertyValue("PathVerifyEnabled", mpioCtr.PathVerifyEnabled);
                    VQS.SetPropertyValue("PathVerificationPeriod", mpioCtr.PathVerificationPeriod);
                    VQS.SetPropertyValue("PDORemovePeriod", mpioCtr.PDORemovePeriod);
                    VQS.SetPropertyValue("RetryCount", mpioCtr.RetryCount);
                    VQS.SetPropertyValue("RetryInterval", mpioCtr.RetryInterval);
                    VQS.Put();
                }
                // tracing
                LogTraces("SetMPIOCounters", "Exit", "", INFORMATION);
                return 0;
            }
            catch (Exception ex)
            {
                LogTraces("SetMPIOCounters", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("SetMPIOCounters", "Exit", "", INFORMATION);
                return -1;
            }
        }

        public CMPIOCounter GetMPIOCounters()
        {
            // tracing
            LogTraces("GetMPIOCounters", "Enter", "", INFORMATION);
            try
            {
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\WMI";
                // get the MPIO counters
                CMPIOCounter mpioCtr = new CMPIOCounter();
                // get the path for counter class
                ManagementPath ViewPath = new ManagementPath("MPIO_TIMERS_COUNTERS");
                // get the class object
                ManagementClass VQSClass = new ManagementClass(Scope, ViewPath, null);
                // get all the instances of the object, this should be only one
                ManagementObjectCollection VQSCollection = VQSClass.GetInstances();
                // now we should have one and only instance
                foreach (ManagementObject VQS in VQSCollection)
                {
                    // With no instance the counter object keeps its default values. With several
                    // instances, the last one read wins.
                    mpioCtr.PathVerifyEnabled = (UInt32)VQS["PathVerifyEnabled"];
                    mpioCtr.PathVerificationPeriod = (UInt32)VQS["PathVerificationPeriod"];
                    mpioCtr.PDORemovePeriod = (UInt32)VQS["PDORemovePeriod"];
                    mpioCtr.RetryCount = (UInt32)VQS["RetryCount"];
                    mpioCtr.RetryInterval = (UInt32)VQS["RetryInterval"];
                }
                // tracing
                LogTraces("GetMPIOCounters", "Exit", "", INFORMATION);
                return mpioCtr;
            }
            catch (Exception ex)
            {
                LogTraces("GetMPIOCounters", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("GetMPIOCounters", "Exit", "", INFORMATION);
                return null;
            }
        }

        /// <summary>
        /// Clears the counters of every instance whose name matches, ignoring case. Returns 0 even
        /// when nothing matched.
        /// </summary>
        public int ClearStatisticsData(string szInstanceName)
        {
            // tracing
            LogTraces("ClearStatisticsData", "Enter", "", INFORMATION);
            try
            {
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\WMI";
                // get the path for WMI methods
                ManagementPath ViewPath = new ManagementPath("PerfectPathDSM_WMI_Methods");
                // get the class object
                ManagementClass VQSClass = new ManagementClass(Scope, ViewPath, null);
                // get all the instances of the object, this should be only one
                ManagementObjectCollection VQSCollection = VQSClass.GetInstances();
                // now we should have one and only instance
                foreach (ManagementObject VQS in VQSCollection)
                {
                    // lower case the instance name
                    if (szInstanceName.ToLower().Equals(VQS["InstanceName"].ToString().ToLower()))
                    {
                        VQS.InvokeMethod("PerfectPathDsmClearCounters", null);
                    }
                }
                // tracing
                LogTraces("ClearStatisticsData", "Exit", "", INFORMATION);
                return 0;
            }
            catch (Exception ex)
            {
                LogTraces("ClearStatisticsData", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("ClearStatisticsData", "Exit", "", INFORMATION);
                return -1;
            }
        }

        /// <summary>
        /// Reads the flag through StdRegProv, so it also works on a remote scope. Only a stored
        /// value of exactly 1 gives true. A missing key, a read error or an exception all give
        /// false.
        /// </summary>
        public bool GetAutoLoadBalancePolicy()
        {
            // tracing
            LogTraces("GetAutoLoadBalancePolicy", "Enter", "", INFORMATION);
            try
            {
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\DEFAULT";
                // class object
                ManagementClass oReg = new ManagementClass(Scope, new ManagementPath(@"DEFAULT:StdRegProv"), new ObjectGetOptions());
                // get the in parameters to the invoke method
                ManagementBaseObject oInParams = oReg.GetMethodParameters("GetDWORDValue");
                // set the value of the uValueName
                // define HKEY_LOCAL_MACHINE   ((DWORD) 0x80000002)
                oInParams["hDefKey"] = 0x80000002;
                oInParams["sSubKeyName"] = (@"SYSTEM\CurrentControlSet\Services\" + HelpStrings.DSMName + @"\DsmAutoBalance") ;
                oInParams["sValueName"] = "DsmAutoBalanceValue";
                // invoke the method
                ManagementBaseObject outParams = oReg.InvokeMethod("GetDWORDValue", oInParams, null);
                if (((UInt32)outParams["ReturnValue"]) == 0)
                {
                    if (1 == (UInt32)outParams["uValue"])
                    {
                        // tracing
                        LogTraces("GetAutoLoadBalancePolicy", "Exit", "", INFORMATION);
                        return true;
                    }
                    else
                    {
                        // tracing
                        LogTraces("GetAutoLoadBalancePolicy", "Exit", "", INFORMATION);
                        return false;
                    }
                }
                else
                {
                    // tracing
                    LogTraces("GetAutoLoadBalancePolicy", "Exit", "", INFORMATION);
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogTraces("GetAutoLoadBalancePolicy", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("GetAutoLoadBalancePolicy", "Exit", "", INFORMATION);
                return false;
            }
        }

        /// <summary>
        /// Only the first instance is called. Returns 0 when there is no instance, and -1 only on
        /// an exception.
        /// </summary>
        public int SetAutoLoadBalance(bool bEnable)
        {
            // tracing
            LogTraces("SetAutoLoadBalance", "Enter", "", INFORMATION);
            try
            {
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\WMI";
                // get the path for WMI methods
                ManagementPath ViewPath = new ManagementPath("PerfectPathDSM_WMI_Methods");
                // get the class object
                ManagementClass VQSClass = new ManagementClass(Scope, ViewPath, null);
                // get all the instances of the object, this should be only one
                ManagementObjectCollection VQSCollection = VQSClass.GetInstances();
                // now we should have one and only instance
                int dErrCode = 0;
                foreach (ManagementObject VQS in VQSCollection)
                {
                    // enable or disable the auto load balance functionality
                    if (bEnable)
                    {
                        VQS.InvokeMethod("PerfectPathDsmAutoBalanceDevices", null, null);
                        dErrCode = 0;
                        break;
                    }
                    else
                    {
                        VQS.InvokeMethod("PerfectPathDsmAutoBalanceDevicesOff", null, null);
                        dErrCode = 0;
                        break;
                    }
                }
                // tracing
                LogTraces("SetAutoLoadBalance", "Exit", "", INFORMATION);
                return dErrCode;
            }
            catch (Exception ex)
            {
                LogTraces("SetAutoLoadBalance", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("SetAutoLoadBalance", "Exit", "", INFORMATION);
                return -1;
            }
        }

        /// <summary>
        /// Returns the stored count. A failed read or an exception also returns 0, so 0 cannot tell
        /// "not set" from "stored as 0".
        /// </summary>
        public UInt32 GetRoundRobinCount()
        {
            // tracing
            LogTraces("GetRoundRobinCount", "Enter", "", INFORMATION);
            try
            {
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\DEFAULT";
                // class object
                ManagementClass oReg = new ManagementClass(Scope, new ManagementPath(@"DEFAULT:StdRegProv"), new ObjectGetOptions());
                // get the in parameters to the invoke method
                ManagementBaseObject oInParams = oReg.GetMethodParameters("GetDWORDValue");
                // set the value of the uValueName
                // define HKEY_LOCAL_MACHINE   ((DWORD) 0x80000002)
                oInParams["hDefKey"] = 0x80000002;
                oInParams["sSubKeyName"] = ( @"SYSTEM\CurrentControlSet\Services\" + HelpStrings.DSMName + @"\DsmRoundRobin");
                oInParams["sValueName"] = "DsmRoundRobinCount";
                // invoke the method
                ManagementBaseObject outParams = oReg.InvokeMethod("GetDWORDValue", oInParams, null);
                if (((UInt32)outParams["ReturnValue"]) == 0)
                {
                    // tracing
                    LogTraces("GetRoundRobinCount", "Exit", "", INFORMATION);
                    return (UInt32)outParams["uValue"];
                }
                else
                {
                    // tracing
                    LogTraces("GetRoundRobinCount", "Exit", "", INFORMATION);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogTraces("GetRoundRobinCount", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("GetRoundRobinCount", "Exit", "", INFORMATION);
                return 0;
            }
        }

        public bool SetRoundRobinCount(UInt32 uiRoundRobinCount)
        {
            // tracing
            LogTraces("SetRoundRobinCount", "Enter", "", INFORMATION);
            try
            {
                // set the regsitry key first
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\DEFAULT";
                // class object
                ManagementClass oReg = new ManagementClass(Scope, new ManagementPath(@"DEFAULT:StdRegProv"), new ObjectGetOptions());
                // get the in parameters to the invoke method
                ManagementBaseObject oInParams = oReg.GetMethodParameters("SetDWORDValue");
                // set the value of the uValueName
                // define HKEY_LOCAL_MACHINE   ((DWORD) 0x80000002)
                oInParams["hDefKey"] = 0x80000002;
                oInParams["sSubKeyName"] = (@"SYSTEM\CurrentControlSet\Services\" + HelpStrings.DSMName + @"\DsmRoundRobin");
                oInParams["sValueName"] = "DsmRoundRobinCount";
                // set the value
                oInParams["uValue"] = uiRoundRobinCount;
                // invoke the method
                ManagementBaseObject outParams = oReg.InvokeMethod("SetDWORDValue", oInParams, null);
                // The driver method is invoked only after the registry write succeeded. The count
                // itself is not passed to that method, only written to the registry. The cached
                // RoundRobinBatchCount changes only on this branch.
                if ( (UInt32)outParams["ReturnValue"] == 0 )
                {
                    // now set it via WMI
                    // Get the namespace to WMI provider
                    Scope.Path.NamespacePath = @"root\WMI";
                    // get the path for WMI methods
                    ManagementPath ViewPath = new ManagementPath("PerfectPathDSM_WMI_Methods");
                    // get the class object
                    ManagementClass VQSClass = new ManagementClass(Scope, ViewPath, null);
                    // get all the instances of the object, this should be only one
                    ManagementObjectCollection VQSCollection = VQSClass.GetInstances();
                    foreach (ManagementObject VQS in VQSCollection)
                    {
                        // Only the first instance is called. With no instance, true is still
                        // returned.
                        VQS.InvokeMethod("PerfectPathDsmSetRoundRobincount", null, null);
                        break;
                    }
                    // set the round robin count
                    this.RoundRobinBatchCount = uiRoundRobinCount;
                    // tracing
                    LogTraces("SetRoundRobinCount", "Exit", "", INFORMATION);
                    return true;
                }
                else
                {
                    // tracing
                    LogTraces("SetRoundRobinCount", "Exit", "", INFORMATION);
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogTraces("SetRoundRobinCount", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
                // tracing
                LogTraces("SetRoundRobinCount", "Exit", "", INFORMATION);
                return false;
            }
        }

        public void StartListeningForEvents()
        {
            // tracing
            LogTraces("StartListeningForEvents", "Enter", "", INFORMATION);
            try
            {
                // query to get all the MPIO event entries
                WqlEventQuery oMPIOQuery = new WqlEventQuery(@"SELECT * FROM MPIO_EventEntry");
                // Get the namespace to WMI provider
                Scope.Path.NamespacePath = @"root\wmi";
                // instantiate the event watcher using the query and the scope
                EventWatcher = new ManagementEventWatcher(Scope, oMPIOQuery);
                // set the callback function to handle the events
                EventWatcher.EventArrived += new EventArrivedEventHandler(HandleNewEvent);
                // start listening for events
                EventWatcher.Start();
            }
            catch (Exception ex)
            {
                // Failure to start is only logged. The caller gets no error, and no events will
                // arrive.
                LogTraces("StartListeningForEvents", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
            }
            // tracing
            LogTraces("StartListeningForEvents", "Exit", "", INFORMATION);
        }

        /// <summary>
        /// This handles MPIO_EventEntry events from the watcher. It filters them, assigns a
        /// severity, rewrites policy numbers into names, stores them in ServerEvents and forwards
        /// them to newEvents subscribers.
        /// </summary>
        public void HandleNewEvent(Object sender, EventArrivedEventArgs e)
        {
            // tracing
            LogTraces("HandleNewEvent", "Enter", "", INFORMATION);
            try
            {
                // check if the event belongs to PPVIEW
                if (e.NewEvent.Properties["Component"].Value.ToString().ToLower().Contains(HelpStrings.ProductNameShort.ToLower()))
                {
                    // get the event
                    Event evt = new Event();
                    evt.szMessage = e.NewEvent.Properties["EventDescription"].Value.ToString();
                    // Unboxing needs the property to be exactly UInt64. Any other type throws
                    // InvalidCastException, and the event is dropped by the catch.
                    evt.ui64Time = (UInt64)e.NewEvent.Properties["TimeStamp"].Value;
                    // check the severity of the event
                    if (evt.szMessage.ToLower().Contains("failover occured"))
                    {
                        evt.uiSeverity = 0; // SEVERITY ERROR
                    }
                    else if (evt.szMessage.ToLower().Contains("maximum path limit reached"))
                    {
                        evt.uiSeverity = 0; // SEVERITY ERROR
                    }
                    else if (evt.szMessage.ToLower().Contains("failover occured"))
                    {
                        evt.uiSeverity = 1; // SEVERITY WARNING
                    }
                    else
                    {
                        evt.uiSeverity = 2; // SEVERITY INFORMATION
                    }
                    // set the refresh flag
                    evt.bRefresh = true;
                    // check if we need to change the event
                    if (evt.szMessage.ToLower().Contains("lb policy"))
                    {
                        // now we need to change the message
                        int dIndex = Convert.ToInt32(evt.szMessage[evt.szMessage.Length - 1]);
                        dIndex = dIndex - 48; // 48 is the ascii for 0
                        // Dropping the last character removes the digit. The policy name then
                        // takes its place at the end of the message.
                        evt.szMessage = evt.szMessage.Remove(evt.szMessage.Length - 1);
                        evt.szMessage += this.szLBPolilcies[dIndex];
                    }
                    // check if we need to change the event
                    if (evt.szMessage.ToLower().Contains("statistics cleared"))
                    {
                        // no refresh needed for this event
                        evt.bRefresh = false;
                    }
                    // add the event to the list
                    ServerEvents.Add(evt);
                    // inform the user that a new event has arrived.
                    if (newEvents != null)
                    {
                        // inform the client
                        newEvents(this, evt);
                    }
                }
                else
                {
                    // Events from other components are written to the trace only. They are not
                    // added to ServerEvents.
                    LogTraces("HandleNewEvent", "NOT OUR EVENT", e.NewEvent.Properties["EventDescription"].Value.ToString(), INFORMATION);
                }
            }
            catch (Exception ex)
            {
                LogTraces("HandleNewEvent", ex.Message, ex.ToString(), ERROR);
                LogException(ex);
            }
            // tracing
            LogTraces("HandleNewEvent", "Exit", "", INFORMATION);
        }

        /// <summary>
        /// Does nothing when there are no subscribers. The levels passed are ERROR, WARNING,
        /// INFORMATION and TRACE, from 1 to 4.
        /// </summary>
        public void LogTraces(string szFunctionName, string szMessage, string szExtraInfo, int dErrorType)
        {
            // check if there is a subscriber to the event
            if (logTraces != null)
            {
                logTraces(this, szFunctionName, szMessage, szExtraInfo, dErrorType);
            }
        }

        /// <summary>
        /// Sends one ERROR trace listing each frame's method and line. The line is 0 when no symbol
        /// file is available.
        /// </summary>
        public void LogException(Exception ex)
        {
            // code that generated the exception.
            // Demo the stack trace
            StackTrace stackTrace = new StackTrace(ex, true);
            string szTraceInfo = "";
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                StackFrame stackFrame = stackTrace.GetFrame(i);
                szTraceInfo = szTraceInfo + "Method : " + stackFrame.GetMethod() + " : ";
                szTraceInfo = szTraceInfo + "Line : " + stackFrame.GetFileLineNumber() + "\n";
            }
            // log the exceptioon
            // call the logTraces event to log the trace.
            LogTraces("Exception Details", szTraceInfo, "", ERROR);
        }
        #endregion
    }
}
