// Stand-in for System.Management (WMI): see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace System.Management
{
    public class PropertyData
    {
        internal string m_szName;
        internal string m_szType;
        internal object m_Value;

        internal PropertyData(string szName, string szType, object value)
        {
            m_szName = szName;
            m_szType = szType;
            Value = value;
        }

        public string Name
        {
            get { return m_szName; }
        }

        /// <summary>
        /// A value is converted to the property's WMI type, as WMI does.
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set { m_Value = Convert(m_szType, value); }
        }

        internal static object Convert(string szType, object value)
        {
            if (value == null)
            {
                return null;
            }
            CultureInfo ci = CultureInfo.InvariantCulture;
            switch (szType)
            {
                case "string": return System.Convert.ToString(value, ci);
                case "boolean": return System.Convert.ToBoolean(value, ci);
                case "uint8": return System.Convert.ToByte(value, ci);
                case "uint16": return System.Convert.ToUInt16(value, ci);
                case "uint32": return System.Convert.ToUInt32(value, ci);
                case "uint64": return System.Convert.ToUInt64(value, ci);
                case "sint32": return System.Convert.ToInt32(value, ci);
                case "object": return (ManagementBaseObject)value;
                case "objects": return (ManagementBaseObject[])value;
                default: throw new ArgumentException("Type mismatch: " + szType);
            }
        }
    }

    public class PropertyDataCollection : IEnumerable
    {
        internal List<PropertyData> m_Properties = new List<PropertyData>();

        /// <summary>
        /// Property names are matched without regard to case, as in WMI.
        /// </summary>
        public PropertyData this[string szName]
        {
            get
            {
                foreach (PropertyData p in m_Properties)
                {
                    if (String.Equals(p.Name, szName, StringComparison.OrdinalIgnoreCase))
                    {
                        return p;
                    }
                }
                // An unknown name throws ArgumentException in this stub, whereas System.Management
                // throws ManagementException.
                throw new ArgumentException("Not found: " + szName);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Properties.GetEnumerator();
        }
    }

    public class ManagementBaseObject
    {
        private PropertyDataCollection m_Properties = new PropertyDataCollection();

        // Where the object comes from: class, namespace, host and its place in the host's
        // repository file (-1 for embedded and parameter objects).
        internal string m_szClass = "";
        internal string m_szNamespace = "";
        internal string m_szHost = "";
        internal int m_dIndex = -1;

        public PropertyDataCollection Properties
        {
            get { return m_Properties; }
        }

        public object this[string szName]
        {
            get { return m_Properties[szName].Value; }
            set { m_Properties[szName].Value = value; }
        }

        public void SetPropertyValue(string szName, object value)
        {
            this[szName] = value;
        }

        internal void AddProperty(string szName, string szType, object value)
        {
            m_Properties.m_Properties.Add(new PropertyData(szName, szType, value));
        }

        /// <summary>
        /// A deep copy: embedded objects are copied too.
        /// </summary>
        public object Clone()
        {
            ManagementBaseObject copy = (ManagementBaseObject)MemberwiseClone();
            CopyTo(copy);
            return copy;
        }

        protected void CopyTo(ManagementBaseObject copy)
        {
            copy.m_Properties = new PropertyDataCollection();
            foreach (PropertyData p in m_Properties)
            {
                object value = p.Value;
                if (value is ManagementBaseObject)
                {
                    value = ((ManagementBaseObject)value).Clone();
                }
                else if (value is ManagementBaseObject[])
                {
                    ManagementBaseObject[] aoSource = (ManagementBaseObject[])value;
                    ManagementBaseObject[] aoCopy = new ManagementBaseObject[aoSource.Length];
                    for (int i = 0; i < aoSource.Length; i++)
                    {
                        aoCopy[i] = (ManagementBaseObject)aoSource[i].Clone();
                    }
                    value = aoCopy;
                }
                copy.AddProperty(p.Name, p.m_szType, value);
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementScope m_Scope;

        public ManagementBaseObject GetMethodParameters(string szMethodName)
        {
            return Providers.InParameters(szMethodName);
        }

        public ManagementBaseObject InvokeMethod(string szMethodName, ManagementBaseObject inParams, InvokeMethodOptions options)
        {
            // options is ignored in this stub, so its Timeout has no effect, unlike
            // System.Management, which applies it to the call.
            return Providers.Invoke(this, szMethodName, inParams);
        }

        public object InvokeMethod(string szMethodName, object[] args)
        {
            // args is ignored and no in-parameters are passed in this stub, unlike
            // System.Management, which maps the array to the method's in-parameters.
            return Providers.Invoke(this, szMethodName, null);
        }

        /// <summary>
        /// Writes the instance back to its host's repository.
        /// </summary>
        public void Put()
        {
            // Put returns nothing in this stub, unlike System.Management, where it returns the
            // ManagementPath of the stored instance.
            Repository.Put(this);
        }
    }

    public class ManagementClass : ManagementObject
    {
        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            m_Scope = scope;
            m_szClass = path.ClassName;
        }

        /// <summary>
        /// Reads the instances of the class in the scope's host and namespace, fresh from the
        /// repository, so that changes made by the other program show.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Repository.Instances(m_Scope, m_szClass));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> m_Objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            m_Objects = objects;
        }

        public int Count
        {
            get { return m_Objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Objects.GetEnumerator();
        }
    }
}
