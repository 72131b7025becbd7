// Stand-in for System.Management (WMI): see README.md. Only the members that the two programs
// call are here; the data comes from the repository files of Repository.cs.
using System;

namespace System.Management
{
    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class ObjectGetOptions
    {
    }

    public class InvokeMethodOptions
    {
        public TimeSpan Timeout { get; set; }
    }

    public class ManagementOperationObserver
    {
    }

    /// <summary>
    /// A WMI path as written: "\\SERVER\namespace" for a scope, "namespace:Class" or "Class"
    /// for a class.
    /// </summary>
    public class ManagementPath
    {
        private string m_szPath;

        public ManagementPath(string szPath)
        {
            m_szPath = szPath;
        }

        public string Path
        {
            get { return m_szPath; }
            set { m_szPath = value; }
        }

        /// <summary>
        /// Replaces the namespace and keeps the server part.
        /// </summary>
        public string NamespacePath
        {
            set { m_szPath = value.StartsWith(@"\\") ? value : ServerPrefix() + value; }
        }

        internal string Server
        {
            get
            {
                if (!m_szPath.StartsWith(@"\\") && !m_szPath.StartsWith("//"))
                {
                    return "";
                }
                int dEnd = m_szPath.IndexOfAny(new char[] { '\\', '/' }, 2);
                return dEnd < 0 ? m_szPath.Substring(2) : m_szPath.Substring(2, dEnd - 2);
            }
        }

        internal string Namespace
        {
            get { return Server == "" ? m_szPath : m_szPath.Substring(ServerPrefix().Length); }
        }

        internal string ClassName
        {
            get { return m_szPath.Substring(m_szPath.LastIndexOf(':') + 1); }
        }

        private string ServerPrefix()
        {
            return Server == "" ? "" : @"\\" + Server + @"\";
        }
    }

    public class ManagementScope
    {
        private ManagementPath m_Path;

        public ManagementScope() : this(@"root\cimv2")
        {
        }

        public ManagementScope(string szPath) : this(szPath, null)
        {
        }

        /// <summary>
        /// The credentials are not checked: the stand-in has no accounts.
        /// </summary>
        public ManagementScope(string szPath, ConnectionOptions options)
        {
            m_Path = new ManagementPath(szPath);
        }

        public ManagementPath Path
        {
            get { return m_Path; }
        }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Connects to the host of the path: throws as an unreachable machine does when the host
        /// has no repository.
        /// </summary>
        public void Connect()
        {
            Repository.FileOf(m_Path.Server);
            IsConnected = true;
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string szQuery)
        {
            QueryString = szQuery;
        }

        public string QueryString { get; set; }

        /// <summary>
        /// The class of "SELECT * FROM Class".
        /// </summary>
        internal string ClassName
        {
            get
            {
                string[] aszWords = QueryString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                return aszWords[aszWords.Length - 1];
            }
        }
    }

    public class WqlEventQuery : ObjectQuery
    {
        public WqlEventQuery(string szQuery) : base(szQuery)
        {
        }
    }

    public class ManagementObjectSearcher
    {
        private ManagementScope m_Scope;
        private ObjectQuery m_Query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            m_Scope = scope;
            m_Query = query;
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementClass(m_Scope, new ManagementPath(m_Query.ClassName), null).GetInstances();
        }
    }
}
