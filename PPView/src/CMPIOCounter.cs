/*
 * Holds five unsigned settings values as a plain data object, where each value is a private field
 * behind a get/set property with no checks, so any uint from 0 to 4294967295 is accepted. The
 * parameterless constructor starts every value at 0. A matching pair of members copies all five
 * values to and from a SerializationInfo under string keys that repeat the property names. The
 * keys written by GetObjectData must stay identical to the ones the serialization constructor
 * reads back.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace PPView
{
    /// <summary>
    /// The attribute marks the type for runtime serialization, and the five uint fields below are
    /// its entire state.
    /// </summary>
    [Serializable]
    public class CMPIOCounter
    {
        private uint m_uiPathVerifyEnabled;
        private uint m_uiPathVerificationPeriod;
        private uint m_uiPDORemovePeriod;
        private uint m_uiRetryCount;
        private uint m_uiRetryInterval;

        public uint PathVerifyEnabled
        {
            get
            {
                return m_uiPathVerifyEnabled;
            }
            set
            {
                m_uiPathVerifyEnabled = value;
            }
        }

        public uint PathVerificationPeriod
        {
            get
            {
                return m_uiPathVerificationPeriod;
            }
            set
            {
                m_uiPathVerificationPeriod = value;
            }
        }

        public uint PDORemovePeriod
        {
            get
            {
                return m_uiPDORemovePeriod;
            }
            set
            {
                m_uiPDORemovePeriod = value;
            }
        }

        public uint RetryCount
        {
            get
            {
                return m_uiRetryCount;
            }
            set
            {
                m_uiRetryCount = value;
            }
        }

        public uint RetryInterval
        {
            get
            {
                return m_uiRetryInterval;
            }
            set
            {
                m_uiRetryInterval = value;
            }
        }

        /// <summary>
        /// Restores each field by its key. GetUInt32 throws SerializationException when a key is
        /// absent, so renaming a key here without renaming it in GetObjectData makes reading fail.
        /// </summary>
        public CMPIOCounter(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
        {
            m_uiPathVerifyEnabled = info.GetUInt32("PathVerifyEnabled");
            m_uiPathVerificationPeriod = info.GetUInt32("PathVerificationPeriod");
            m_uiPDORemovePeriod = info.GetUInt32("PDORemovePeriod");
            m_uiRetryCount = info.GetUInt32("RetryCount");
            m_uiRetryInterval = info.GetUInt32("RetryInterval");
        }

        /// <summary>
        /// Writes the five fields under the same keys the serialization constructor reads, so a new
        /// field has to be added in both places.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("PathVerifyEnabled", m_uiPathVerifyEnabled);
            info.AddValue("PathVerificationPeriod", m_uiPathVerificationPeriod);
            info.AddValue("PDORemovePeriod", m_uiPDORemovePeriod);
            info.AddValue("RetryCount", m_uiRetryCount);
            info.AddValue("RetryInterval", m_uiRetryInterval);
        }

        /// <summary>
        /// Sets all five fields to 0, which is the same as the default value for uint fields.
        /// </summary>
        public CMPIOCounter()
        {
            m_uiPathVerifyEnabled = 0;
            m_uiPathVerificationPeriod = 0;
            m_uiPDORemovePeriod = 0;
            m_uiRetryCount = 0;
            m_uiRetryInterval = 0;
        }
    }
}
