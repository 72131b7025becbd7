/*
 * Defines small data holders for per-path information. CDSMPath keeps a path id, a weight, a
 * primary flag and an ALUA state, and exposes them both as properties and as Get/Set methods over
 * the same fields. CPerfInfo keeps one path's I/O counters and state, and PathNameIDAssn pairs a
 * name string with a path id. Each of the three types carries a 64-bit path id. Both classes copy
 * their fields to and from a SerializationInfo under string keys, and only CPerfInfo declares
 * ISerializable.
 */
using System;

namespace PPView
{
    [Serializable]
    public class CDSMPath
    {
        /// <summary>
        /// Identifier of the path, set by the UInt64 constructor or later through the PathId
        /// setter.
        /// </summary>
        private ulong m_u64PathId;
        private uint m_uiPathWeight;
        private uint m_uiPrimaryPath;
        /// <summary>
        /// This field has no property, so it is read and written only through GetALUAState and
        /// SetALUAState.
        /// </summary>
        private ulong m_u64ALUAState;

        public ulong PathId
        {
            get
            {
                return m_u64PathId;
            }
            set
            {
                m_u64PathId = value;
            }
        }

        public uint PathWeight
        {
            get
            {
                return m_uiPathWeight;
            }
            set
            {
                m_uiPathWeight = value;
            }
        }

        public uint PrimaryPath
        {
            get
            {
                return m_uiPrimaryPath;
            }
            set
            {
                m_uiPrimaryPath = value;
            }
        }

        /// <summary>
        /// Reads three keys, and GetUInt64 or GetUInt32 throws if any of them is missing. No key is
        /// read for m_u64ALUAState, so it keeps the field default of 0.
        /// </summary>
        public CDSMPath(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
        {
            m_u64PathId = info.GetUInt64("PathId");
            m_uiPathWeight = info.GetUInt32("PathWeight");
            m_uiPrimaryPath = info.GetUInt32("PrimaryPath");
        }

        /// <summary>
        /// Writes the same three keys that the constructor above reads, so the two lists must
        /// change together.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("PathId", m_u64PathId);
            info.AddValue("PathWeight", m_uiPathWeight);
            info.AddValue("PrimaryPath", m_uiPrimaryPath);
        }

        public CDSMPath()
        {
            m_u64PathId = 0;
            m_uiPathWeight = 0;
            m_uiPrimaryPath = 0;
            m_u64ALUAState = 0;
        }

        /// <summary>
        /// Builds a path known only by its id, with weight, primary flag and ALUA state at 0. For
        /// example, new CDSMPath(5) gives PathId 5 and PathWeight 0.
        /// </summary>
        public CDSMPath(UInt64 uiPathId)
        {
            m_u64PathId = uiPathId;
            m_uiPathWeight = 0;
            m_uiPrimaryPath = 0;
            m_u64ALUAState = 0;
        }

        /// <summary>
        /// These Get/Set methods act on the same fields as the properties, so GetPathWeight()
        /// returns 3 right after PathWeight = 3.
        /// </summary>
        public UInt64 GetPathId()
        {
            return m_u64PathId;
        }

        public uint GetPathWeight()
        {
            return m_uiPathWeight;
        }

        public void SetPathWeight(uint uiPathWeight)
        {
            m_uiPathWeight = uiPathWeight;
        }

        public uint GetPrimaryPath()
        {
            return m_uiPrimaryPath;
        }

        public void SetPrimaryPath(uint uiPrimaryPath)
        {
            m_uiPrimaryPath = uiPrimaryPath;
        }

        public UInt64 GetALUAState()
        {
            return m_u64ALUAState;
        }

        public void SetALUAState(UInt64 u64ALUAState)
        {
            m_u64ALUAState = u64ALUAState;
        }
    }

    [Serializable]
    public class CPerfInfo : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// The read and write counts are uint, and every other value here is UInt64. This is why
        /// the serialization code below uses GetUInt32 for two keys and GetUInt64 for the rest.
        /// </summary>
        private UInt64 m_u64PathId;
        private uint m_uiNumberReads;
        private uint m_uiNumberWrites;
        private UInt64 m_u64BytesRead;
        private UInt64 m_u64BytesWritten;
        private UInt64 m_u64NumberNonIOs;
        private UInt64 m_u64QueueDepth;
        private UInt64 m_u64NumberRetries;
        private UInt64 m_u64NumberFailures;
        /// <summary>
        /// Stored as a plain 64-bit number with no checks, so any value the caller sets is kept
        /// unchanged.
        /// </summary>
        private UInt64 m_u64ActiveState;

        public UInt64 PathId
        {
            get
            {
                return m_u64PathId;
            }
            set
            {
                m_u64PathId = value;
            }
        }

        public uint NumberOfReads
        {
            get
            {
                return m_uiNumberReads;
            }
            set
            {
                m_uiNumberReads = value;
            }
        }

        public uint NumberOfWrites
        {
            get
            {
                return m_uiNumberWrites;
            }
            set
            {
                m_uiNumberWrites = value;
            }
        }

        public UInt64 BytesRead
        {
            get
            {
                return m_u64BytesRead;
            }
            set
            {
                m_u64BytesRead = value;
            }
        }

        public UInt64 BytesWritten
        {
            get
            {
                return m_u64BytesWritten;
            }
            set
            {
                m_u64BytesWritten = value;
            }
        }

        public UInt64 NumberOfNonIOs
        {
            get
            {
                return m_u64NumberNonIOs;
            }
            set
            {
                m_u64NumberNonIOs = value;
            }
        }

        public UInt64 QueueDepth
        {
            get
            {
                return m_u64QueueDepth;
            }
            set
            {
                m_u64QueueDepth = value;
            }
        }

        public UInt64 NumberOfRetries
        {
            get
            {
                return m_u64NumberRetries;
            }
            set
            {
                m_u64NumberRetries = value;
            }
        }

        public UInt64 NumberOfFailures
        {
            get
            {
                return m_u64NumberFailures;
            }
            set
            {
                m_u64NumberFailures = value;
            }
        }

        public UInt64 ActiveState
        {
            get
            {
                return m_u64ActiveState;
            }
            set
            {
                m_u64ActiveState = value;
            }
        }

        /// <summary>
        /// Because the class implements ISerializable, the formatter calls this constructor when
        /// reading. Each key must equal the key written in GetObjectData, and a missing key throws.
        /// </summary>
        public CPerfInfo(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
        {
            m_u64PathId = info.GetUInt64("PathId");
            m_uiNumberReads = info.GetUInt32("NumberOfReads");
            m_uiNumberWrites = info.GetUInt32("NumberOfWrites");
            m_u64BytesRead = info.GetUInt64("BytesRead");
            m_u64BytesWritten = info.GetUInt64("BytesWritten");
            m_u64NumberNonIOs = info.GetUInt64("NumberOfNonIOs");
            m_u64QueueDepth = info.GetUInt64("QueueDepth");
            m_u64NumberRetries = info.GetUInt64("NumberOfRetries");
            m_u64NumberFailures = info.GetUInt64("NumberOfFailures");
            m_u64ActiveState = info.GetUInt64("ActiveState");
        }

        /// <summary>
        /// Stores all ten fields, one key per property name. The uint and UInt64 overloads of
        /// AddValue keep each value's width.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("PathId", m_u64PathId);
            info.AddValue("NumberOfReads", m_uiNumberReads);
            info.AddValue("NumberOfWrites", m_uiNumberWrites);
            info.AddValue("BytesRead", m_u64BytesRead);
            info.AddValue("BytesWritten", m_u64BytesWritten);
            info.AddValue("NumberOfNonIOs", m_u64NumberNonIOs);
            info.AddValue("QueueDepth", m_u64QueueDepth);
            info.AddValue("NumberOfRetries", m_u64NumberRetries);
            info.AddValue("NumberOfFailures", m_u64NumberFailures);
            info.AddValue("ActiveState", m_u64ActiveState);
        }

        /// <summary>
        /// Starts every counter, the path id and the active state at 0.
        /// </summary>
        public CPerfInfo()
        {
            m_u64PathId = 0;
            m_uiNumberReads = 0;
            m_uiNumberWrites = 0;
            m_u64BytesRead = 0;
            m_u64BytesWritten = 0;
            m_u64NumberNonIOs = 0;
            m_u64QueueDepth = 0;
            m_u64NumberRetries = 0;
            m_u64NumberFailures = 0;
            m_u64ActiveState = 0;
        }
    }

    /// <summary>
    /// Pairs a path's name with its 64-bit id. Because it is a struct it is copied by value, so
    /// changing a copy taken from a collection does not change the stored element.
    /// </summary>
    struct PathNameIDAssn
    {
        /// <summary>
        /// Is null, not an empty string, in a default-initialized instance.
        /// </summary>
        public string szPathName;
        public UInt64 u64Pathid;
    }
}
