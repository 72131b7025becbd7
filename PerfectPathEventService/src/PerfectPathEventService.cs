using System;
using System.Text;
using System.Management;
using System.Diagnostics;
using System.ServiceProcess;
using System.IO;
using Microsoft.Win32;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Runtime.CompilerServices;
using PPView;

namespace PerfectPathEventService
{
    public class PerfectPathEventService : ServiceBase
    {
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
        }

        #endregion

        private StreamWriter m_EventsWriter = null;
        private ManagementEventWatcher m_Watcher = null;

        private String m_szUserRoot = "HKEY_LOCAL_MACHINE";
        private String m_szSubkey = "SOFTWARE\\" + HelpStrings.CompanyName + "\\" + HelpStrings.ProductNameShort;

        public PerfectPathEventService()
        {
            InitializeComponent();

            String szEventLogSource = HelpStrings.CompanyNameShort + " " +
                                      HelpStrings.ProductNameShort + " Events Service";

            // Creating a source needs administrative rights, which the service account is expected
            // to have here.
            if (!EventLog.SourceExists(szEventLogSource))
            {
                EventLog.CreateEventSource(szEventLogSource, "Application");
            }

            EventLog.Source = szEventLogSource;
        }

        protected override void OnStart(String[] args)
        {
            String szQuery = @"SELECT * FROM MPIO_EventEntry";
            String szScope = @"root\WMI";
            m_Watcher = new ManagementEventWatcher(szScope, szQuery);

            m_Watcher.EventArrived += new EventArrivedEventHandler(HandleEvent);

            //
            // The service can start on boot.  While the MPIO Event Logger
            // is starting, this will throw an exception.  The MPIO Event logger
            // can take up to 30 seconds to start.  Our system will continue
            // to try starting the Watcher for 30 seconds before giving up
            //
            for (Int32 i = 0; i < 30; i++)
            {
                try
                {
                    // If all 30 attempts throw, the last failure fails the start of the service.
                    m_Watcher.Start();
                    break;
                }
                catch
                {
                    if (i == 29)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(1000); // Sleep one second and try again
                }
            }
        }

        protected override void OnStop()
        {
            if (m_Watcher != null)
            {
                m_Watcher.Stop();
            }

            if (m_EventsWriter != null)
            {
                // Closing a StreamWriter that is already closed has no effect.
                m_EventsWriter.Close();
            }
        }

        private void HandleEvent(Object sender, EventArrivedEventArgs e)
        {
            // Case-insensitive substring match: only events whose Component names this product are
            // logged; all others from the MPIO provider are ignored.
            if (e.NewEvent.Properties["Component"].Value.ToString().ToLower().Contains(HelpStrings.ProductNameShort.ToLower()))
            {
                EventLog.WriteEntry(e.NewEvent.Properties["EventDescription"].Value.ToString());
                WriteEventToFile(e);
            }
        }

        #region GetInstallFolderPath
        private String GetInstallFolderPath()
        {
            // Gives an empty string when the InstallFolder value, or the key itself, is missing.
            String szValue = (String)Registry.GetValue(m_szUserRoot + @"\" + m_szSubkey, "InstallFolder", "") ?? "";
            return szValue;
        }
        #endregion


        #region WriteEventToFile
        //
        // WriteEventToFile - Writes a predefined set of values to a file called XXXEvents.txt that is
        //                    placed in the install directory.
        //
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void WriteEventToFile(EventArrivedEventArgs e)
        {
            try
            {
                String szInstallFolderPath = GetInstallFolderPath();
                String szEventLogFile = HelpStrings.EventsLogFileName;

                // An empty path means no InstallFolder value was found, so the file is opened
                // relative to the process working directory.
                if (szInstallFolderPath != "")
                {
                    if (File.Exists(szInstallFolderPath + "\\" + szEventLogFile))
                    {
                        // A new writer is opened for every event and closed in the finally block,
                        // so the file is not held open between events.
                        m_EventsWriter = new StreamWriter(new FileStream(szInstallFolderPath + "\\" + szEventLogFile, FileMode.Append), Encoding.ASCII);
                    }
                    else
                    {
                        // CreateNew throws if the file appears after the Exists check; the catch
                        // below then reports it to the event log.
                        m_EventsWriter = new StreamWriter(new FileStream(szInstallFolderPath + "\\" + szEventLogFile, FileMode.CreateNew), Encoding.ASCII);
                    }
                }
                else
                {
                    if (File.Exists(szEventLogFile))
                    {
                        m_EventsWriter = new StreamWriter(new FileStream(szEventLogFile, FileMode.Append), Encoding.ASCII);
                    }
                    else
                    {
                        m_EventsWriter = new StreamWriter(new FileStream(szEventLogFile, FileMode.CreateNew), Encoding.ASCII);
                    }
                }

                String szEvent = e.NewEvent.Properties["EventDescription"].Value.ToString();
                // The unboxing cast needs the WMI property to be a UInt64; any other type throws
                // and is logged by the catch.
                UInt64 qwTimeStamp = (UInt64)e.NewEvent.Properties["TimeStamp"].Value;

                UInt32 dwSeverity = 0;

                // Matching is case-insensitive on the description text; 0 marks informational
                // events, and text matching none of the checks gets 2.
                if (szEvent.ToLower().Contains("failover occured"))
                {
                    dwSeverity = 0;
                }
                else if (szEvent.ToLower().Contains("maximum path limit reached"))
                {
                    dwSeverity = 0; // Include this one as informational
                }
                else if (szEvent.ToLower().Contains("failover occured"))
                {
                    dwSeverity = 1;
                }
                else
                {
                    dwSeverity = 2;
                }

                // Each record is six ASCII lines bracketed by the <Event> and <\Event> markers.
                m_EventsWriter.WriteLine("<Event>");
                m_EventsWriter.WriteLine("Severity = " + dwSeverity.ToString());
                m_EventsWriter.WriteLine("DateTime = " + qwTimeStamp.ToString());
                m_EventsWriter.WriteLine("Server = " + Dns.GetHostName());
                m_EventsWriter.WriteLine("Message = " + szEvent);
                m_EventsWriter.WriteLine(@"<\Event>");
            }
            catch (Exception ex)
            {
                // File write failures go to the Application log, so one bad event does not stop
                // the service.
                EventLog.WriteEntry(ex.Message);
            }
            finally
            {
                if (m_EventsWriter != null)
                {
                    m_EventsWriter.Close();
                }
            }
        }

        #endregion
    }
}
