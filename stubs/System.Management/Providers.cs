// Stand-in for System.Management (WMI): see README.md.
//
// The methods that the providers behind WMI carry out here: the DSM driver's methods on the
// repository, and StdRegProv on this machine's registry.
using System;
using Microsoft.Win32;

namespace System.Management
{
    internal static class Providers
    {
        private const uint HKEY_LOCAL_MACHINE = 0x80000002;

        internal static ManagementBaseObject InParameters(string szMethodName)
        {
            ManagementBaseObject inParams = new ManagementBaseObject();
            switch (szMethodName)
            {
                case "GetDWORDValue":
                case "SetDWORDValue":
                    inParams.AddProperty("hDefKey", "uint32", HKEY_LOCAL_MACHINE);
                    inParams.AddProperty("sSubKeyName", "string", null);
                    inParams.AddProperty("sValueName", "string", null);
                    if (szMethodName == "SetDWORDValue")
                    {
                        inParams.AddProperty("uValue", "uint32", null);
                    }
                    break;
                case "DsmSetLoadBalancePolicy":
                    inParams.AddProperty("LoadBalancePolicy", "object", null);
                    break;
            }
            return inParams;
        }

        internal static ManagementBaseObject Invoke(ManagementObject target, string szMethodName, ManagementBaseObject inParams)
        {
            // The host must be reachable, as for any other call.
            Repository.FileOf(target.m_Scope.Path.Server);
            ManagementBaseObject outParams = new ManagementBaseObject();
            // The DSM's classes share its service name as prefix: <DSM>_WMI_Methods.
            string szDsm = target.m_szClass.Replace("_WMI_Methods", "");
            switch (szMethodName)
            {
                case "GetDWORDValue":
                    {
                        RegistryKey key = OpenKey(inParams, false);
                        object value = (key == null) ? null : key.GetValue((string)inParams["sValueName"]);
                        outParams.AddProperty("ReturnValue", "uint32", (value is int) ? 0 : 2);
                        outParams.AddProperty("uValue", "uint32", (value is int) ? unchecked((uint)(int)value) : (object)null);
                        break;
                    }
                case "SetDWORDValue":
                    {
                        RegistryKey key = OpenKey(inParams, true);
                        if (key != null)
                        {
                            key.SetValue((string)inParams["sValueName"], unchecked((int)(uint)inParams["uValue"]), RegistryValueKind.DWord);
                        }
                        outParams.AddProperty("ReturnValue", "uint32", key == null ? 6 : 0);
                        break;
                    }
                case "DsmSetLoadBalancePolicy":
                    outParams.AddProperty("Status", "uint32", SetLoadBalancePolicy(target, (ManagementBaseObject)inParams["LoadBalancePolicy"]));
                    break;
                case "PerfectPathDsmClearCounters":
                    ClearCounters(target, szDsm + "_QueryStatistics");
                    break;
                case "PerfectPathDsmAutoBalanceDevices":
                case "PerfectPathDsmAutoBalanceDevicesOff":
                    Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + szDsm + @"\DsmAutoBalance")
                            .SetValue("DsmAutoBalanceValue", szMethodName.EndsWith("Off") ? 0 : 1, RegistryValueKind.DWord);
                    break;
                case "PerfectPathDsmSetRoundRobincount":
                    {
                        // The driver takes the count that was written to its registry key.
                        RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + szDsm + @"\DsmRoundRobin");
                        target["RoundRobinCount"] = key.GetValue("DsmRoundRobinCount");
                        target.Put();
                        break;
                    }
                default:
                    throw new ArgumentException("Method not found: " + szMethodName);
            }
            return outParams;
        }

        private static RegistryKey OpenKey(ManagementBaseObject inParams, bool bWritable)
        {
            // In this stub any hive other than HKEY_LOCAL_MACHINE gives no key, so GetDWORDValue
            // answers 2 and SetDWORDValue answers 6. StdRegProv on Windows serves the other hives
            // as well, such as HKEY_CURRENT_USER.
            if ((uint)inParams["hDefKey"] != HKEY_LOCAL_MACHINE)
            {
                return null;
            }
            string szSubKey = (string)inParams["sSubKeyName"];
            return bWritable ? Registry.LocalMachine.CreateSubKey(szSubKey) : Registry.LocalMachine.OpenSubKey(szSubKey);
        }

        /// <summary>
        /// The LUN of the DSM_LB_Operations instance takes the given policy and paths. Status 1
        /// for an unknown LUN, 2 when DSMPathCount does not match the paths sent.
        /// </summary>
        private static uint SetLoadBalancePolicy(ManagementObject target, ManagementBaseObject policy)
        {
            if ((uint)policy["DSMPathCount"] != ((ManagementBaseObject[])policy["DSM_Paths"]).Length)
            {
                return 2;
            }
            foreach (ManagementObject lun in Repository.Instances(target.m_Scope, "DSM_QueryLBPolicy"))
            {
                if (lun["InstanceName"].Equals(target["InstanceName"]))
                {
                    lun["LoadBalancePolicy"] = policy.Clone();
                    lun.Put();
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// Zeroes the counters of every path of the LUN; PathId and PathState stay.
        /// </summary>
        private static void ClearCounters(ManagementObject target, string szStatisticsClass)
        {
            foreach (ManagementObject lun in Repository.Instances(target.m_Scope, szStatisticsClass))
            {
                if (lun["InstanceName"].Equals(target["InstanceName"]))
                {
                    foreach (ManagementBaseObject path in (ManagementBaseObject[])lun["PerfInfo"])
                    {
                        foreach (PropertyData p in path.Properties)
                        {
                            if (p.Name != "PathId" && p.Name != "PathState")
                            {
                                p.Value = 0;
                            }
                        }
                    }
                    lun.Put();
                }
            }
        }
    }
}
