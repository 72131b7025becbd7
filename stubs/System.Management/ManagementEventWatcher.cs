// Stand-in for System.Management (WMI): see README.md.
//
// The events of a host are the lines appended to <host>.events beside its repository file,
// one event a line: "Component|EventDescription". Each watcher started on the host delivers,
// on its own thread, every line appended after its Start, as an instance of the queried class
// with Component, EventDescription and TimeStamp (a FILETIME, UInt64).
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        private ManagementBaseObject m_NewEvent;

        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            m_NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent
        {
            get { return m_NewEvent; }
        }
    }

    public class ManagementEventWatcher
    {
        private ManagementScope m_Scope;
        private ObjectQuery m_Query;
        private volatile bool m_bStopped = true;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(string szScope, string szQuery)
            : this(new ManagementScope(szScope), new WqlEventQuery(szQuery))
        {
        }

        public ManagementEventWatcher(ManagementScope scope, WqlEventQuery query)
        {
            m_Scope = scope;
            m_Query = query;
        }

        public void Start()
        {
            string szEvents = Path.ChangeExtension(Repository.FileOf(m_Scope.Path.Server), ".events");
            FileStream stream = new FileStream(szEvents, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            stream.Seek(0, SeekOrigin.End);
            m_bStopped = false;
            Thread thread = new Thread(() => Watch(stream));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            m_bStopped = true;
        }

        private void Watch(FileStream stream)
        {
            StringBuilder line = new StringBuilder();
            using (stream)
            {
                while (!m_bStopped)
                {
                    int dByte = stream.ReadByte();
                    if (dByte == -1)
                    {
                        Thread.Sleep(100);
                    }
                    else if (dByte != '\n')
                    {
                        line.Append((char)dByte);
                    }
                    else
                    {
                        Deliver(line.ToString().TrimEnd('\r'));
                        line.Length = 0;
                    }
                }
            }
        }

        private void Deliver(string szLine)
        {
            // Only the query's class name is used, so its WHERE conditions filter nothing here.
            // Real WMI delivers only the events that match the WQL query.
            int dSeparator = szLine.IndexOf('|');
            EventArrivedEventHandler handler = EventArrived;
            if (dSeparator < 0 || handler == null || m_bStopped)
            {
                return;
            }
            ManagementBaseObject newEvent = new ManagementBaseObject();
            newEvent.m_szClass = m_Query.ClassName;
            newEvent.AddProperty("Component", "string", szLine.Substring(0, dSeparator));
            newEvent.AddProperty("EventDescription", "string", szLine.Substring(dSeparator + 1));
            newEvent.AddProperty("TimeStamp", "uint64", (UInt64)DateTime.UtcNow.ToFileTimeUtc());
            handler(this, new EventArrivedEventArgs(newEvent));
        }
    }
}
