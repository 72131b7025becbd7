/*
 * Holds the data for one multipath LUN: its instance and device names, LUN id, load-balance policy
 * values, caption, size and ALUA flag, plus a list of DSM paths and a list of PDOs. It takes part
 * in .NET custom serialization, with GetObjectData writing values under string keys and the
 * matching constructor reading the same keys back. AddDsmPath merges a path into the path list by
 * path id, and GetPdoByPathId searches the PDO list by path id. Every constructor creates both
 * lists, so those loops start from empty lists rather than null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace PPView
{
    /// <summary>
    /// With ISerializable, the formatter calls GetObjectData and the SerializationInfo constructor
    /// instead of copying the fields itself.
    /// </summary>
    [Serializable()]
    public class CMPIOLun : System.Runtime.Serialization.ISerializable
    {
        private string m_szInstanceName;
        private string m_szDeviceName;
        private ushort m_u16LunID;
        private uint   m_uiLBPolicyVersion;
        private uint   m_uiLoadBalancePolicy;
        private string m_szCaption;
        private ulong  m_u64Size;
        private uint   m_uiALUAEnabled;

        /// <summary>
        /// No method here adds to this list, so entries arrive only through the Pdos setter;
        /// GetPdoByPathId searches it.
        /// </summary>
        private List<CMPIOPdo>    m_lPdos;
        /// <summary>
        /// AddDsmPath never appends a second entry whose path id is already present.
        /// </summary>
        private List<CDSMPath>    m_lDSMPaths;


        #region Serialization Support
        public string    InstanceName        { get { return (m_szInstanceName); } set { m_szInstanceName = value; } }
        public string    DeviceName          { get { return (m_szDeviceName); } set { m_szDeviceName = value; } }
        public ushort    LunID               { get { return (m_u16LunID); } set { m_u16LunID = value; } } 
        public uint      LBPolicyVersion     { get { return (m_uiLBPolicyVersion); } set { m_uiLBPolicyVersion = value; } }
        public uint      LBPolicy            { get { return (m_uiLoadBalancePolicy); } set { m_uiLoadBalancePolicy = value; } }
        public string    Caption             { get { return (m_szCaption); } set { m_szCaption = value; } } 
        public ulong     Size                { get { return (m_u64Size); } set { m_u64Size = value; } }
        public uint      ALUAEnabled         { get { return (m_uiALUAEnabled); } set { m_uiALUAEnabled = value; } }
        /// <summary>
        /// These setters replace the list reference, so the caller and this object then share one
        /// list.
        /// </summary>
        public List<CMPIOPdo> Pdos           { get { return (m_lPdos); } set { m_lPdos = value; } }
        public List<CDSMPath> DSMPaths       { get { return (m_lDSMPaths); } set { m_lDSMPaths = value; } }

        /// <summary>
        /// Reads back the values written by GetObjectData. The device list is not written there,
        /// so it starts empty here.
        /// </summary>
        public CMPIOLun(SerializationInfo info, StreamingContext context) 
        {
            // Each key must match the one used in GetObjectData; GetString throws
            // SerializationException if a key is absent.
            m_szInstanceName   = info.GetString("InstanceName");
            m_szDeviceName     = info.GetString("DeviceName");
            m_u16LunID         = info.GetUInt16("LunID");
            m_uiLBPolicyVersion= info.GetUInt32("LBPolicyVersion");        
            m_uiLoadBalancePolicy = info.GetUInt32("LBPolicy");
            m_szCaption        = info.GetString("Caption");
            m_u64Size          = info.GetUInt64("Size");
            m_uiALUAEnabled    = info.GetUInt32("ALUAEnabled");
            // GetValue returns object, so the stored list is cast back to its declared type.
            m_lDSMPaths        = (List<CDSMPath>)info.GetValue("DSMPaths", typeof(List<CDSMPath>));
            m_lPdos            = new List<CMPIOPdo>();
                             
        }

        /// <summary>
        /// The PDO list is left out here, which is why deserialized instances start with an empty
        /// one.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("InstanceName", m_szInstanceName);
            info.AddValue("DeviceName"  , m_szDeviceName);
            info.AddValue("LunID"       , m_u16LunID);
            info.AddValue("LBPolicyVersion", m_uiLBPolicyVersion);
            info.AddValue("LBPolicy"    , m_uiLoadBalancePolicy);
            info.AddValue("Caption"     , m_szCaption);
            info.AddValue("Size"        , m_u64Size);
            info.AddValue("ALUAEnabled" , m_uiALUAEnabled);
            
            // The whole list goes in as a single value, so each CDSMPath in it must be
            // serializable as well.
            info.AddValue("DSMPaths"    , m_lDSMPaths);
        }

        #endregion 

        
        /// <summary>
        /// The instance and device names are not assigned and stay null, while the caption starts
        /// as an empty string.
        /// </summary>
        public CMPIOLun() 
        {
            m_lDSMPaths = new List<CDSMPath>();
            m_u16LunID  = 0;
            m_uiLBPolicyVersion = 0;
            m_uiLoadBalancePolicy = 0;
            m_szCaption = "";
            m_u64Size = 0;
            m_uiALUAEnabled = 0;
            m_lPdos     = new List<CMPIOPdo>();
        }              

        public CMPIOLun(string szInstanceName) 
        {
            m_szInstanceName = szInstanceName;
            m_lDSMPaths = new List<CDSMPath>();            
            m_u16LunID = 0;
            m_uiLBPolicyVersion = 0;
            m_uiLoadBalancePolicy = 0;
            m_szCaption = "";
            m_u64Size = 0;
            m_uiALUAEnabled = 0;
            m_lPdos = new List<CMPIOPdo>();    
        }

        /// <summary>
        /// Same defaults as the other constructors, with both names supplied by the caller.
        /// </summary>
        public CMPIOLun(string szInstanceName, string szDeviceName) 
        {
            m_szInstanceName = szInstanceName;
            m_szDeviceName = szDeviceName;
            m_lDSMPaths = new List<CDSMPath>();
            m_u16LunID = 0;
            m_uiLBPolicyVersion = 0;
            m_uiLoadBalancePolicy = 0;
            m_szCaption = "";
            m_u64Size = 0;
            m_uiALUAEnabled = 0;
            m_lPdos = new List<CMPIOPdo>();
        }
       
        public string GetInstanceName()
        {
            return m_szInstanceName;
        }

        public string GetDeviceName()
        {
            return m_szDeviceName;
        }

        public void    SetDeviceName(string szDeviceName)
        {
            m_szDeviceName = szDeviceName;
        }

        /// <summary>
        /// If an entry with the same path id exists, it is updated and 1 is returned; otherwise the
        /// passed path is appended and 0 is returned. For example, with path ids 5 and 7 stored,
        /// adding id 7 returns 1 and the count stays 2, while adding id 9 returns 0 and the count
        /// becomes 3.
        /// </summary>
        public uint AddDsmPath(ref CDSMPath cDsmPath)
        {
            for (int i=0; i<m_lDSMPaths.Count; i++)
            {
                if (m_lDSMPaths[i].GetPathId().Equals(cDsmPath.GetPathId()))
                {
                    // Only weight and primary flag are copied; the existing entry keeps its other
                    // values and the passed object is not stored.
                    m_lDSMPaths[i].SetPathWeight(cDsmPath.GetPathWeight());
                    m_lDSMPaths[i].SetPrimaryPath(cDsmPath.GetPrimaryPath());
                    return (1);
                }
            }

            m_lDSMPaths.Add(cDsmPath);
            return (0);
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by the caller show up in this object.
        /// </summary>
        public List<CDSMPath> GetDsmPathList()
        {
            if (m_lDSMPaths == null)
            {
                return (null);
            }            

            return (m_lDSMPaths);
        }

        /// <summary>
        /// A linear scan that returns the first PDO with a matching PathId, or null when none
        /// matches or the list is empty.
        /// </summary>
        public CMPIOPdo GetPdoByPathId(UInt64 u64PathID)
        {
            for (int i=0; i<m_lPdos.Count; i++)
            {
                if (m_lPdos[i].PathId.Equals(u64PathID))
                {
                    return(m_lPdos[i]);
                }
            }

            return (null);
        }

    }
}
