/*
 * Main window logic of a viewer for multipath disk I/O on Windows hosts. At startup it connects
 * WMI to the local machine and builds a CServer holding LUNs, DSM paths and adapter paths, then
 * shows them as a Host, LUN, Path tree. Selecting a tree node stores the current host, LUN
 * instance name and path id in shared fields, then fills the Properties and Performance tabs; a
 * timer refreshes the Performance tab on the window's thread. Menu and toolbar commands change the
 * load balance policy, MPIO counters, auto load balance and statistics through the current host's
 * CServer, and then rebuild the tree. Events arrive from each server's watcher and are marshaled
 * to the window's thread, and an events log file is read at startup. Discovery must run in the
 * order LUNs, DSM data, paths, tree, because the tree joins all three.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;


namespace PPView
{
    public partial class PerfactPathView : Form
    {
        /// <summary>
        /// To store the Event notification for refreshing the GUI.
        /// </summary>
        public event RefreshDelegate RefreshObjects
        {
            // Synchronized makes each add and remove lock on the form instance, so subscriptions
            // made from different threads cannot lose each other's changes to the shared multicast
            // delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_RefreshDelegate += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_RefreshDelegate -= value;
            }
        }

        /// <summary>
        /// Different MPIO load balance policies
        /// </summary>
        public string[] szLBPolilcies = { "None", "Fail Over", "Round-Robin",
                                          "Round-Robin with Subset", "Least Queue Depth" };

        /// <summary>
        /// Units of different sizes
        /// </summary>
        public string[] szSizeExt = { " Bytes", " KB", " MB", " GB", " TB", " PB" };

        /// <summary>
        /// Severity levels of Events
        /// </summary>
        public string[] szSeverity = { "Error", "Warning", "Information" };

        /// <summary>
        /// Different Path States.
        /// </summary>
        public string[] szPathState = { "Active", "Ready", "Standby", "Failed//Unavailable" };

        #region Private Member Variables

        /// <summary>
        /// List of Servers...each server has seperate LUN and Path objects.
        /// </summary>
        private List<CServer> m_lcServers = new List<CServer>();

        /// <summary>
        /// Timer to used for holding refresh rate
        /// </summary>
        private System.Timers.Timer m_RefreshTimer = new System.Timers.Timer();

        /// <summary>
        /// Refresh Rate of timer.
        /// </summary>
        private uint m_uiRefreshRate = 5;

        /// <summary>
        /// The Root Node of the Registry.
        /// </summary>
        private string m_szUserRoot = "HKEY_LOCAL_MACHINE";

        /// <summary>
        /// Sub key for the Application.
        /// </summary>
        private string m_szSubkey = @"SOFTWARE\" + HelpStrings.CompanyName + "\\" +
                                     HelpStrings.ProductNameShort;
        #endregion

        #region Form Functions

        /// <summary>
        /// Constructor for the GUI class
        /// </summary>
        public PerfactPathView()
        {
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the form paint into
            // an off-screen buffer and skip the separate background erase, which reduces flicker
            // when the lists and tree are refilled.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Component Initialization.
            InitializeComponent();

            //Register for refresh event notification from CSInterface Class.
            m_RefreshDelegate += new RefreshDelegate(PerfactPathView_RefreshObjects);

            // Window Caption
            this.Text = HelpStrings.ProductName;

            // An empty string means no install folder is registered; GetInstallFolderPath returns
            // "" both for a missing value and for a missing key.
            string szTmpFolderName = GetInstallFolderPath();

            //Create Trace Object
            if ("" != szTmpFolderName)
            {
                // m_Trace must exist before the first LogServerTrace call below, because that
                // method dereferences it whenever the registry trace level is nonzero.
                m_Trace = new CTraceListner(GetInstallFolderPath() + "\\" + HelpStrings.LogFileName);
            }

            //No installed log file found...Create one.
            if ("" == szTmpFolderName || ( ! m_Trace.IsValid() ))
            {
                // Falls back to a log named by the file name alone. When the folder is empty, the
                // || short-circuits, so IsValid is never asked of the still-null m_Trace.
                m_Trace = new CTraceListner(HelpStrings.LogFileName); 
            }

            // The startup connection always targets the local machine, so only the first branch of
            // the scope choice below is taken here.
            string szHost = "localhost";

            try
            {
                LogServerTrace(szHost, "InitiallizeComponent", "Enter", "", INFORMATION);

                //Get the local host name.
                m_szCurrentHost = Dns.GetHostName();

                //Get the list of ip adresses of server s running on the localhost.
                IPHostEntry hostMachine = Dns.GetHostEntry(m_szCurrentHost);
                // m_IPAddr must be filled before CreateServerObject runs, because it compares
                // every server's addresses against this list to decide IsRemote.
                m_IPAddr = hostMachine.AddressList;

                // The wait cursor covers the blocking WMI connect below; the catch resets it if
                // the connect throws.
                Cursor = Cursors.WaitCursor;

                // localhost
                System.Management.ConnectionOptions connOptions = new System.Management.ConnectionOptions();
                System.Management.ManagementScope scope;

                if (szHost.ToUpper().Equals("LOCALHOST"))
                {
                    // The UNC form built from the local host name opens the root\cimv2 namespace;
                    // CreateServerObject sets the same namespace again before it queries.
                    scope = new System.Management.ManagementScope(@"\\" + Dns.GetHostName() + @"\root\cimv2");
                }
                else
                {
                    connOptions.Username = "Administrator";
                    connOptions.Password = "<password>";
                    scope = new System.Management.ManagementScope(@"\\" + szHost + @"\root\cimv2", connOptions);
                }

                // Connect throws on failure, and control then goes to the catch below with the
                // wait cursor still set.
                scope.Connect();

                Cursor = Cursors.Default;

                if (scope.IsConnected == true)
                {
                    // Returns -1 when the query found no operating system row or threw. Otherwise
                    // it returns the index in m_lcServers, which for an already listed host is
                    // that entry's old index.
                    int dServerIndex = CreateServerObject(szHost, scope);

                    if (-1 != dServerIndex)
                    {
                        CServer cServer = m_lcServers[dServerIndex];

                        // Start listening for new events on the local host
                        cServer.StartListeningForEvents();

                        // The order matters. LUNs come first so CreateDsmObjects can find them by
                        // instance name, then path details, and only then the tree, which joins
                        // each LUN's DSM paths with the server's paths by path id.
                        CreateLunObjects(ref cServer);
                        CreateDsmObjects(ref cServer);
                        CreatePathObjects(ref cServer);
                        CreateTreeNodes(cServer.HostName);

                        FillEvents(cServer);
                    }
                    else
                    {
                        // With no server object, ModifyMenuItems disables the commands that assume
                        // one exists.
                        ModifyMenuItems();
                    }
                }
             
                //Set the properties of the Peformance Refresh timer.
                m_RefreshTimer.Interval = m_uiRefreshRate * 1000;
                // Interval is in milliseconds, so the default rate of 5 seconds gives 5000.
                m_RefreshTimer.AutoReset = true;
                m_RefreshTimer.Enabled = true;
                m_RefreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(RefreshPerformanceCounters);
                // The handler fills the window's lists, so it runs on the window's thread.
                m_RefreshTimer.SynchronizingObject = this;

                // Start the Refresh timer.
                m_RefreshTimer.Start();
            }
            catch (Exception exc)
            {
                // Any failure during discovery ends up here. The timer set-up above is then
                // skipped, so the performance refresh never starts for this window.
                LogServerTrace(szHost, "InitiallizeComponent", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
                MessageBox.Show("Failed to connect to host: " + szHost, "Error in Connection");
                Cursor = Cursors.Default;
                // With no server, the commands that need one are disabled.
                ModifyMenuItems();
            }

            LogServerTrace(szHost, "InitiallizeComponent", "Exit", "", INFORMATION);
        }
      
        /// <summary>
        /// Function to refresh thre GUI window in case new 
        /// LUNs or Paths discovered after Host Discovery on Hot Plug events
        /// </summary>
        private void PerfactPathView_RefreshObjects()
        {
            // Reached through m_RefreshDelegate from HandleNewEvents and after a policy change. It
            // rebuilds everything through the Refresh button handler, which has no catch of its
            // own, so failures during rediscovery are logged here and do not reach the caller.
            LogServerTrace(m_szCurrentHost, "RefreshObjects", "Enter", "",INFORMATION);

            try
            {
                EventArgs e = new EventArgs();
                // This form is passed as the sender; RefreshButton_Click ignores the arguments
                // except to forward them to treeView1_AfterSelect.
                RefreshButton_Click(this, e);
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "RefreshObjects", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "RefreshObjects", "Exit", "", INFORMATION);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Blocks the window's thread for one second after the load event, before the splash
            // screen is faded out; the window cannot respond during that second.
            System.Threading.Thread.Sleep(1000);
            SplashScreen.Fadeout();
        }

        /// <summary>
        /// Read the Events Log file from the installed root folder
        /// and fill in initial Event list.
        /// </summary>
        /// <param name="cServer">Instance of CServer class.</param>
        private void FillEvents(CServer cServer)
        {
            // The events log is looked for in the install folder when one is registered, and
            // otherwise by its bare name, which file APIs resolve against the current directory. A
            // missing file returns without touching the server's event list.
            string szTmpFolderName = GetInstallFolderPath();
            System.IO.StreamReader streamEventsLog = null;

            try
            {
                if ("" != szTmpFolderName)
                {
                    if (System.IO.File.Exists(szTmpFolderName + "\\" + HelpStrings.EventsLogFileName))
                    {
                        // ASCII decoding turns any byte above 127 in the file into '?', so
                        // non-ASCII message text is not kept.
                        streamEventsLog = new System.IO.StreamReader(
                                                       new System.IO.FileStream(szTmpFolderName + "\\" +
                                                                   HelpStrings.EventsLogFileName,
                                                                    System.IO.FileMode.Open),
                                                                    Encoding.ASCII);
                    }
                    else
                    {
                        return;
                    }
                }
                else if (System.IO.File.Exists(HelpStrings.EventsLogFileName))
                {
                     streamEventsLog = new System.IO.StreamReader(
                                                 new System.IO.FileStream(HelpStrings.EventsLogFileName,
                                                                          System.IO.FileMode.Open),
                                                                          Encoding.ASCII);
                }
                else
                {
                    return;
                }

                // Expected layout: a line containing "<Event", then lines of the form "Key =
                // value", then a line containing the closing tag "<\Event". Lines outside an event
                // block are skipped by the outer loop.
                string szReadLine = streamEventsLog.ReadLine();
                string szValue = "";

                // These hold the last value seen and are not reset between events. An event block
                // that lacks a Severity, DateTime or Message line therefore reuses the previous
                // event's value.
                UInt32 ulSeverity = 0;
                UInt64 ui64Time = 0;
                string szMessage = "";

                int dEventsCount = 0;
                int dCounter = 0;

                // ReadLine returns null at end of file, which ends the outer loop.
                while (szReadLine != null)
                {
                    //If this is the start of a new event....
                    if (szReadLine.Contains("<Event"))
                    {
                        // Runs until the closing tag. At end of file ReadLine returns null,
                        // Contains then throws NullReferenceException, and the catch ends loading
                        // with the events added so far.
                        while (!szReadLine.Contains("<\\Event"))
                        {
                            //Severity Value
                            if (szReadLine.StartsWith("Severity = "))
                            {
                                // The value is taken after a fixed prefix length, so only a line
                                // that starts with exactly "Key = " is read as that key; a message
                                // that names a key stays a message.
                                szValue = szReadLine.Substring("Severity = ".Length);
                                // Convert.ToUInt32 throws FormatException on empty or non-numeric
                                // text and OverflowException above 4294967295. Either one ends
                                // loading through the catch.
                                ulSeverity = Convert.ToUInt32(szValue);
                            }
                            //Time Value
                            else if (szReadLine.StartsWith("DateTime = "))
                            {
                                szValue = szReadLine.Substring("DateTime = ".Length);
                                // The raw number is kept as read; HandleNewEvents and
                                // FillEventsList turn it into a displayed date.
                                ui64Time = Convert.ToUInt64(szValue);
                            }
                            //Host machine name
                            else if (szReadLine.StartsWith("Server = "))
                            {
                                szValue = szReadLine.Substring("Server = ".Length);
                            }
                            //Event message
                            else if (szReadLine.StartsWith("Message = "))
                            {
                                // Only the rest of the line after the prefix is kept, so a message
                                // cannot span several lines.
                                szMessage = szReadLine.Substring("Message = ".Length);
                            }
                            
                            //Get next line.
                            szReadLine = streamEventsLog.ReadLine();
                        }

                        // One Event per block, built from the severity, time and message gathered
                        // inside it.
                        Event cTmpEvent = new Event();
                        cTmpEvent.uiSeverity = ulSeverity;
                        cTmpEvent.ui64Time = ui64Time;
                        cTmpEvent.szMessage = szMessage;

                        // Keeps at most 100 events while reading: once 100 are held, the oldest is
                        // dropped before each add. A file with 150 events leaves the server
                        // holding events 51 to 150.
                        if (cServer.ServerEvents.Count >= 100)
                        {
                            cServer.ServerEvents.RemoveAt(0);
                        }

                        cServer.ServerEvents.Add(cTmpEvent);
                    }

                    // Read next value.
                    szReadLine = streamEventsLog.ReadLine();
                }

                // The finally block closes the reader again; a second Close on a StreamReader has
                // no further effect.
                streamEventsLog.Close();
                
                //Remove stale events.
                dEventsCount = cServer.ServerEvents.Count;

                // A second trim to the newest 100. It acts only when the list already held more
                // than 100 before loading, because the loop keeps the count unchanged once it is
                // full. For example, 130 gives RemoveRange(0, 30).
                if (dEventsCount > 100)
                {
                    dCounter = dEventsCount - 100;
                    cServer.ServerEvents.RemoveRange(0, dCounter);
                }

                //Fill events list.
                FillEventsList(cServer);
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "Fill Events", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }
            finally
            {
                // A bad value or a missing closing tag ends the loading, and the file is closed
                // then too.
                if (streamEventsLog != null)
                {
                    streamEventsLog.Close();
                }
            }
        }

        /// <summary>
        /// Callback function for Server Object to add new server object.
        /// </summary>
        /// <param name="cServer">A filled in Server Object</param>
        /// <returns>Index if the server object already exist,
        /// otherwise -1</returns>
        private int AddServer(CServer cServer)
        {
            // Called by CreateServerObject for each new CServer; it decides between adding the
            // server and reusing an existing entry.
            LogServerTrace(m_szCurrentHost, "AddServer", "Enter", "", INFORMATION);

            //Check for duplicate entries
            // We need to check for IP Addresses.
            int i;
            // Linear scan over the known servers; names and addresses are compared with exact,
            // case-sensitive string equality.
            for (i = 0; i < m_lcServers.Count; i++)
            {
                // A server counts as a duplicate only when the host name matches and at least one
                // IP address string is shared. The same name with disjoint addresses is added as a
                // new entry.
                if (m_lcServers[i].GetHostName().Equals(cServer.GetHostName()))
                {
                    foreach (string addr1 in m_lcServers[i].IPAddress)
                    {
                        foreach (string addr2 in cServer.IPAddress)
                        {
                            if (addr2.Equals(addr1))
                            {
                                // Returns the existing index without adding; this early return
                                // also skips the Exit trace.
                                return i;
                            }
                        }
                    }
                }    
            }

            // Not duplicate. 
            m_lcServers.Add(cServer);

            LogServerTrace(m_szCurrentHost, "AddServer", "Exit", "", INFORMATION);
            // The new entry is last in the list, so its index is Count - 1.
            return (m_lcServers.Count - 1);        
        }

        /// <summary>
        /// Initialization function to create an instance of server
        /// </summary>
        /// <param name="szHostName">Name of the host machine,
        /// for which this is being invoked</param>
        /// <param name="scope">A Management scope connected to the host.</param>
        /// <returns>Index of the new add server object</returns>
        private int CreateServerObject(string szHostName, System.Management.ManagementScope scope)
        {
            // Queries Win32_OperatingSystem on the scope and builds one CServer for each returned
            // row. Each server gets the OS fields, the auto load balance and round-robin settings
            // read through it, and its DNS addresses, and its event and trace callbacks are wired
            // to this form. The host name of the server comes from the row's csname field.
            LogServerTrace(m_szCurrentHost, "CreateServerObject", "Enter", "", INFORMATION);

            int dReturn = -1;

            try
            {
                // The scope is shared with the CServer, and each discovery method switches its
                // namespace before querying. This call resets it to root\cimv2 for the OS query.
                scope.Path.NamespacePath = @"root\cimv2";

                System.Management.ObjectQuery ObjQuery =
                                new System.Management.ObjectQuery("SELECT * FROM Win32_OperatingSystem");

                System.Management.ManagementObjectSearcher searcher =
                                new System.Management.ManagementObjectSearcher(scope, ObjQuery);

                System.Management.ManagementObjectCollection results = searcher.Get();

                // error handling
                if (results.Count == 0)
                {
                    // No rows returns -1, so the caller creates nothing; this early exit skips the
                    // Exit trace.
                    return dReturn;
                }

                // Each row adds a server or finds an existing one, and dReturn keeps the index
                // from the last row processed.
                foreach (System.Management.ManagementObject o in results)
                {                        
                    //Create Server Object.
                    CServer cServer = new CServer(o["csname"].ToString());                                            

                    //Fill server information.
                    cServer.OperatingSystem = o["Caption"].ToString();
                    cServer.OSVersion = o["Version"].ToString();
                    cServer.Manufacturer = o["Manufacturer"].ToString();

                    // Diffrentiate between R2 and other ones.
                    if (true == cServer.OSVersion.Contains("6.1."))
                    {
                        // For versions containing "6.1." or "6.2." the CSDVersion property is not
                        // read and "N/A" is shown. For other versions it comes from the row, and
                        // ToString on a null property throws NullReferenceException, which sends
                        // control to the catch.
                        cServer.CSDVersion = "N/A";
                    }
                    else if (true == cServer.OSVersion.Contains("6.2."))
                    {
                        cServer.CSDVersion = "N/A";
                    }
                    else
                    {
                        cServer.CSDVersion = o["CSDVersion"].ToString();                    
                    }

                    // Set before the Get calls below and before CreateLunObjects and the other
                    // discovery methods, all of which query through cServer.Scope.
                    cServer.Scope = scope;

                    cServer.AutoLoadBalance = cServer.GetAutoLoadBalancePolicy();
                    cServer.RoundRobinBatchCount = cServer.GetRoundRobinCount();

                    
                    // The list is created only when the server has none yet; every DNS address for
                    // the host name is then appended as text.
                    if (cServer.IPAddress == null)
                    {
                        cServer.IPAddress = new List<string>();
                    }

                    //Get IPs of the host machine.
                    IPHostEntry ips = Dns.GetHostEntry(cServer.HostName);
                    // Resolves the server's own csname, not the name the user typed. A name DNS
                    // cannot resolve throws, and the catch returns -1.
                    IPAddress[] ipAdress = ips.AddressList;

                    //Store the IP Adresses of the Server.
                    for (int dCounter = 0; dCounter < ipAdress.Length; dCounter++)
                    {
                        cServer.IPAddress.Add(ipAdress[dCounter].ToString());
                    }

                    //Check if the server is hosted on the local machine and 
                    //set it appropriately.
                    for (int i = 0; i < m_IPAddr.Length; i++)
                    {
                        foreach (string str in cServer.IPAddress)
                        {
                            if (str.Equals(m_IPAddr[i].ToString()))
                            {
                                // 0 marks a server whose addresses include one of this machine's.
                                // The tree uses IsRemote as the host node's image index, where
                                // index 0 of ImageList16x16 is keyed server.ico and 1 is
                                // remote.ico. The break leaves only the inner loop; further
                                // matches could not change the result.
                                cServer.IsRemote = 0;
                                break;
                            }
                        }
                    }

                    //Register for new event notification.
                    cServer.newEvents +=
                            new CServer.EventDelegate(HandleNewEvents);

                    // Server traces use the object-sender overload of LogServerTrace, which reads
                    // the host name from the CServer.
                    cServer.logTraces +=
                            new CServer.LoggingDelegate(LogServerTrace);

                    // For an already listed host, AddServer returns the existing index and this
                    // new CServer is not added to the list.
                    dReturn = AddServer(cServer);
                }

                LogServerTrace(m_szCurrentHost, "CreateServerObject", "Exit", "", INFORMATION);
                return dReturn;
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "CreateServerObject", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
                Cursor = Cursors.Default;
                LogServerTrace(m_szCurrentHost, "CreateServerObject", "Exit", "", INFORMATION);
                // Any WMI, DNS or cast failure returns -1 after the cursor is restored.
                return -1;
            }
        }


        /// <summary>
        /// Initialization function to create instance of LUN object
        /// </summary>
        /// <param name="cServer">Server Object for which the LUNs are being discoverd.</param>
        private void CreateLunObjects(ref CServer cServer)
        {
            // Builds the server's LUN list from MPIO_GET_DESCRIPTOR in root\WMI. Each instance
            // becomes a CMPIOLun with a PDO for each path id the server does not yet hold, and a
            // DSM path for every PDO entry. Win32_DiskDrive rows in root\cimv2 whose PNPDeviceID
            // matches a LUN then supply its size, LUN number and caption. Any failure stops
            // discovery, keeping the LUNs added so far.
            LogServerTrace(m_szCurrentHost, "CreateLunObjects", "Enter", "", INFORMATION);

            try
            {
                //****************************************************************************************
                // Discover LUNs 
                //****************************************************************************************
                cServer.Scope.Path.NamespacePath = @"root\WMI";

                //Use MPIO_GET_DESCRIPTOR insted of LOCAL_MPIO_DISK_PERF...
                //This class will list information about physical device objects (PDOs) 
                //related to a given MPIO device object 
                //From this class we can obtain the PnP Device Instance Name...
                System.Management.ManagementPath mgPath = new System.Management.ManagementPath("MPIO_GET_DESCRIPTOR");
                System.Management.ManagementClass mgClass = new System.Management.ManagementClass(cServer.Scope, mgPath, null);
                // Returns every instance of the class in the scope's current namespace; the
                // descriptor objects are read one by one below.
                System.Management.ManagementObjectCollection mgObjColl = mgClass.GetInstances();

                foreach (System.Management.ManagementObject mgObj in mgObjColl)
                {
                    // InstanceName is the key that later lookups, the tree's LUN node tags and
                    // m_szCurrentLun use to identify this LUN.
                    CMPIOLun cLun = new CMPIOLun(mgObj["InstanceName"].ToString(),
                        mgObj["DeviceName"].ToString());

                    //Get the PDO Info
                    System.Management.ManagementBaseObject[] MgBaseObject =
                        (System.Management.ManagementBaseObject[])mgObj["PdoInformation"];

                    foreach (System.Management.ManagementBaseObject o in MgBaseObject)
                    {
                        System.Management.ManagementBaseObject scsiAddress =
                            (System.Management.ManagementBaseObject)o["ScsiAddress"];
                        
                        //Create Path
                        if ( -1 == cServer.IsPathAlreadyAdded((UInt64)o["PathIdentifier"]) )
                        {
                            // IsPathAlreadyAdded checks the server's path list, not this LUN. A
                            // path id already held there gets no PDO on this LUN, and
                            // GetPdoByPathId later returns null for it, so callers fall back to
                            // another caption.
                            CMPIOPdo cPDO = new CMPIOPdo((UInt64)o["PathIdentifier"]);

                            cPDO.SetPathId((UInt64)o["PathIdentifier"]);
                            cPDO.SetDeviceState((UInt32)o["DeviceState"]);

                            // These four SCSI address bytes form the "(port, path, target, lun)"
                            // part of the path captions built elsewhere in this form.
                            cPDO.SetSCSILun((Byte)scsiAddress["Lun"]);
                            cPDO.SetSCSIPortNumber((Byte)scsiAddress["PortNumber"]);
                            cPDO.SetSCSIPathId((Byte)scsiAddress["ScsiPathId"]);
                            cPDO.SetSCSITargetId((Byte)scsiAddress["TargetId"]);

                            cLun.Pdos.Add(cPDO);
                        }

                        //Create DSM Path
                        CDSMPath cDSMPath = new CDSMPath((UInt64)o["PathIdentifier"]);
                        // A DSM path is added for every PDO entry, including entries whose PDO was
                        // skipped above, so the LUN's DSM list carries every path id reported for
                        // it.
                        cLun.AddDsmPath(ref cDSMPath);
                    }

                    //Set the temporary name.
                    cLun.Caption = cLun.DeviceName;

                    //Add the Lun to the Server object.
                    cServer.AddLun(cLun);
                }


                //****************************************************************************************
                // Create a relaionship between newly discoverd SCSI LUN and PnP Device Instance
                //****************************************************************************************
                cServer.Scope.Path.NamespacePath = @"root\cimv2";

                // The ManagementPath object is reused: only its class name changes, and the
                // namespace comes from the scope that was reset just above.
                mgPath.Path = "Win32_DiskDrive";

                mgClass = new System.Management.ManagementClass(cServer.Scope, mgPath, null);
                mgObjColl = mgClass.GetInstances();

                foreach (System.Management.ManagementObject mgObj in mgObjColl)
                {
                    // PNPDeviceID is matched against LUN instance names through
                    // GetLunByInstanceName; disks with no matching LUN are skipped.
                    string szDeviceID = mgObj["PNPDeviceID"].ToString();

                    //Find the LUN with this PnP device inatance name
                    CMPIOLun cLun = cServer.GetLunByInstanceName(szDeviceID);

                    if (cLun != null)
                    {
                        // Size is unboxed as UInt64 and SCSILogicalUnit as UInt16. A different
                        // boxed type throws InvalidCastException and ends discovery through the
                        // catch.
                        cLun.Size = (UInt64)mgObj["Size"];
                        cLun.LunID = (UInt16)mgObj["SCSILogicalUnit"];

                        // The caption becomes the disk caption, " LUN " and the number, for
                        // example "<caption> LUN 3". LUNs with no matching disk keep the device
                        // name set above.
                        cLun.Caption = mgObj["Caption"].ToString() + " LUN " + cLun.LunID.ToString();
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "CreateLunObjects", exc.Message , exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "CreateLunObjects", "Exit", "", INFORMATION);
        }


        private void CreatePathObjects(ref CServer cServer)
        {
            // Reads MPIO_PATH_INFORMATION from root\WMI, where each instance carries a PathList.
            // Each list entry either becomes a new CMPIOPath or refreshes the adapter name and PCI
            // bus, device and function numbers of the path already held with that id.
            LogServerTrace(m_szCurrentHost, "CreatePathObject", "Enter", "", INFORMATION);

            try
            {
                cServer.Scope.Path.NamespacePath = @"root\WMI";

                //Use MPIO_PATH_INFORMATION to get path information
                System.Management.ManagementPath mgPath = new
                        System.Management.ManagementPath("MPIO_PATH_INFORMATION");

                System.Management.ManagementClass mgClass = new
                        System.Management.ManagementClass(cServer.Scope, mgPath, null);

                System.Management.ManagementObjectCollection mgObjColl = mgClass.GetInstances();

                foreach (System.Management.ManagementObject mgObj in mgObjColl)
                {
                    //Path List
                    System.Management.ManagementBaseObject[] MgBaseObject =
                        (System.Management.ManagementBaseObject[])mgObj["PathList"];

                    //PATH Objects.
                    foreach (System.Management.ManagementBaseObject o in MgBaseObject)
                    {
                        // The position of the path with this id in the server's list, or -1 when
                        // the server has none.
                        int dPathIndex = cServer.IsPathAlreadyAdded((UInt64)o["PathId"]);

                        //Path not Added.
                        if (-1 == dPathIndex)
                        {                           
                            // The path is named by the instance name of the enclosing
                            // MPIO_PATH_INFORMATION object, not by anything in the list entry.
                            CMPIOPath cPath = new CMPIOPath(mgObj["InstanceName"].ToString(), (UInt64)o["PathId"]);
                            cPath.SetAdapterName(o["AdapterName"].ToString());
                            cPath.SetBusNumber((Byte)o["BusNumber"]);
                            cPath.SetDeviceNumber((Byte)o["DeviceNumber"]);
                            cPath.SetFunctionNumber((Byte)o["FunctionNumber"]);
                            cServer.AddPath(cPath);
                        }
                        //Path already added. The new information is allways latest.
                        else
                        {
                            // dPathIndex is a position in the server's path list, so GetPathAt
                            // returns the same object, which is updated in place.
                            CMPIOPath cTmpPath = cServer.GetPathAt(dPathIndex);
                            cTmpPath.SetAdapterName(o["AdapterName"].ToString());
                            cTmpPath.SetBusNumber((Byte)o["BusNumber"]);
                            cTmpPath.SetDeviceNumber((Byte)o["DeviceNumber"]);
                            cTmpPath.SetFunctionNumber((Byte)o["FunctionNumber"]);
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "CreatePathObject", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "CreatePathObject", "Exit", "", INFORMATION);
        }


        private void CreateDsmObjects(ref CServer cServer)
        {
            // Reads DSM_QueryLBPolicy from root\WMI. For the LUN matching each instance it copies
            // the policy version, the policy value and the Reserved field, then adds one DSM path
            // with weight and primary flag for each DSM_Paths entry.
            LogServerTrace(m_szCurrentHost, "CreateDSMObject", "Enter", "", INFORMATION);

            try
            {
                if (cServer.GetLunCount() <= 0)
                {
                    // With no LUNs there is nothing to attach policies to; this return also skips
                    // the Exit trace.
                    return;
                }

                cServer.Scope.Path.NamespacePath = @"root\WMI";

                System.Management.ManagementPath mgPath = new
                 System.Management.ManagementPath("DSM_QueryLBPolicy");

                System.Management.ManagementClass mgClass = new
                          System.Management.ManagementClass(cServer.Scope, mgPath, null);

                System.Management.ManagementObjectCollection mgObjColl = mgClass.GetInstances();

                foreach (System.Management.ManagementObject mgObj in mgObjColl)
                {
                    String szLunInstanceName = mgObj["InstanceName"].ToString();

                    // Looked up by instance name. If the lookup returns null, the dereference
                    // below throws, and the catch ends the loop for the remaining LUNs.
                    CMPIOLun cLun = cServer.GetLunByInstanceName(szLunInstanceName);

                    //LB Policy.
                    System.Management.ManagementBaseObject mgObjLBPolicy =
                        (System.Management.ManagementBaseObject)mgObj["LoadBalancePolicy"];

                    cLun.LBPolicyVersion = (UInt32)mgObjLBPolicy["Version"];
                    // LBPolicy is later used directly as an index into szLBPolilcies and compared
                    // with MPIO_LB_POLICY values in ChangeLBPolicyButton_Click.
                    cLun.LBPolicy = (UInt32)mgObjLBPolicy["LoadBalancePolicy"];
                    cLun.ALUAEnabled = (UInt32)mgObjLBPolicy["Reserved"];

                    //DSM Path Information.
                    System.Management.ManagementBaseObject[] MgBaseObject =
                        (System.Management.ManagementBaseObject[])mgObjLBPolicy["DSM_Paths"];

                    foreach (System.Management.ManagementBaseObject o in MgBaseObject)
                    {
                        // Each DSM_Paths entry becomes a new CDSMPath with weight and primary
                        // flag. It is added after the bare DSM paths that CreateLunObjects created
                        // per PDO.
                        CDSMPath cPath = new CDSMPath((UInt64)o["DsmPathId"]);
                        cPath.SetPathWeight((UInt32)o["PathWeight"]);
                        // PrimaryPath is compared later with ulAsEnum.ULONG_IS_PRIMARY_PATH and
                        // ULONG_IS_NOT_PRIMARY_PATH to decide Active or Ready and which list a
                        // path starts in.
                        cPath.SetPrimaryPath((UInt32)o["PrimaryPath"]);
                        cLun.AddDsmPath(ref cPath);
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "CreatePathObject", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "CreatePathObject", "Exit", "", INFORMATION);
        }


        private void CreateTreeNodes(string szHostName)
        {
            // Adds one host node for each server whose HostName equals szHostName, one child per
            // LUN, and under each LUN one node per server path whose id appears in the LUN's DSM
            // list. Node Name and Tag form the contract read by treeView1_AfterSelect,
            // treeView1_MouseClick and RefreshPerformanceCounters: Host nodes carry IsRemote, Lun
            // nodes the instance name, Path nodes the path id.
            Cursor = Cursors.WaitCursor;

            LogServerTrace(m_szCurrentHost, "CreateTreeNodes", "Enter", "", INFORMATION);

            try
            {
                for (int i = 0; i < m_lcServers.Count; i++)
                {
                    // Exact, case-sensitive match on the stored host name. Calling this twice for
                    // one host adds a second host node, and RefreshButton_Click clears the tree
                    // before it calls this again.
                    if (m_lcServers[i].HostName.Equals(szHostName))
                    {
                        //Add the Host machine to the tree....
                        TreeNode cHostNode = new TreeNode( m_lcServers[i].GetHostName());
                        // The Name is tested with StartsWith("Host") when a node is selected or
                        // right-clicked.
                        cHostNode.Name = "Host";
                        cHostNode.SelectedImageIndex = m_lcServers[i].IsRemote;
                        // The boxed value is unboxed with (int) in treeView1_AfterSelect, so it
                        // must stay an int.
                        cHostNode.Tag = m_lcServers[i].IsRemote;

                        //Create Array of LUN Nodes
                        TreeNode[] cLunNodeArray = new TreeNode[m_lcServers[i].GetLunCount()];
                        //Clear the array.
                        cLunNodeArray.Initialize();

                        for (int j = 0; j < m_lcServers[i].GetLunCount(); j++)
                        {
                            CMPIOLun cLun = m_lcServers[i].GetLunAt(j);

                            // The LUN's DSM path list decides which paths appear under it; server
                            // paths whose id is not in the list are left out.
                            List<CDSMPath> cPathList = cLun.GetDsmPathList();

                            TreeNode[] cPathNodeArray;
                            
                            int k = 0;

                            //Create LUN Node
                            cLunNodeArray[j] = new TreeNode(cLun.Caption);                            
                            cLunNodeArray[j].ImageIndex = (int)Icons.LUN;
                            cLunNodeArray[j].Name = "Lun";

                            // The instance name stored here is the key that goes into
                            // m_szCurrentLun and is passed to the fill methods.
                            cLunNodeArray[j].Tag = cLun.InstanceName;

                            //Get the number of rows for path nodes....computed 
                            //for the PDO count from each Server's path list.
                            int dPathRows = 0;
                            // The first pass counts matches so the array is sized exactly. With
                            // DSM ids {7, 9} and server paths {7, 9, 11} the count is 2. An id
                            // listed twice in the DSM list counts twice and gets two nodes.
                            for (int dCounter = 0; dCounter < cPathList.Count; dCounter++)
                            {
                               foreach (CMPIOPath cPath in m_lcServers[i].Paths)
                               {
                                   if (cPath.PathId.Equals(cPathList[dCounter].GetPathId()))
                                   {
                                       dPathRows++;
                                   }
                               }
                            }

                            //Create Path Node Array.
                            cPathNodeArray = new TreeNode[dPathRows];
                            cPathNodeArray.Initialize();
                            // Reset so the second pass can reuse it as the write index; both
                            // passes use the same matching, so the index never runs past the
                            // array.
                            dPathRows = 0;
                                

                            //Create the Path Nodes.....
                            for (k = 0; k < cPathList.Count; k++)
                            {
                               foreach (CMPIOPath cPath in m_lcServers[i].Paths)
                               {
                                   if (cPath.PathId.Equals(cPathList[k].GetPathId()))
                                   {
                                       // With a PDO the caption shows the SCSI address, for
                                       // example "Adapter (2, 0, 1, 4) ". Without one it shows the
                                       // PCI bus, device and function numbers. The caption is
                                       // stored on the path object and reused by other views.
                                       CMPIOPdo cPdo = cLun.GetPdoByPathId(cPath.PathId);
                                       
                                       if (cPdo != null)
                                       {
                                           cPath.Caption = cPath.AdapterName + " (" +
                                                           cPdo.GetSCSIPortNumber() + ", " +
                                                           cPdo.GetSCSIPathId() + ", " +
                                                           cPdo.GetSCSITargetId() + ", " +
                                                           cPdo.GetSCSILun() + ") ";
                                       }
                                       else
                                       {
                                           cPath.Caption = cPath.AdapterName + " (" +
                                                                cPath.BusNumber + ", " +
                                                                cPath.DeviceNumber + ", " +
                                                                cPath.FunctionNumber + ") ";
                                       }

                                        cPathNodeArray[dPathRows] = new TreeNode(cPath.Caption);
                                        cPathNodeArray[dPathRows].ImageIndex = (int)Icons.PATH;
                                        cPathNodeArray[dPathRows].Name = "Path";
                                        // The path id tag is read back with Convert.ToUInt64 when
                                        // the node is selected and by the refresh timer.
                                        cPathNodeArray[dPathRows].Tag = cPath.PathId;

                                        //No of Nodes
                                        dPathRows++;
                                    }                           
                                }
                            }

                            // AddRange with an empty array adds nothing, so a LUN with no matching
                            // paths appears without children.
                            cLunNodeArray[j].Nodes.AddRange(cPathNodeArray);
                        }
                        cHostNode.Nodes.AddRange(cLunNodeArray);
                        treeView1.Nodes.Add(cHostNode);

                        //Expand all the Host nodes with tree.
                        treeView1.Nodes[0].Expand();
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "CreateTreeNodes", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "CreateTreeNodes", "Exit", "", INFORMATION);
            Cursor = Cursors.Default;
       }


        /// <summary>
        /// Fill properties window for the currently selected machine.
        /// </summary>
        /// <param name="szHostName">Name of the Host machine</param>
        private void FillPropertiesForHost(string szHostName)
        {
            // Fills the Properties tab for a host. The text box gets name, OS, version and
            // manufacturer; listView1 gets one row per LUN with caption, scaled size and load
            // balance policy. The method also trims the server's events to the newest 100 and
            // reloads the Events list for that host.
            LogServerTrace(m_szCurrentHost, "FillPropertiesForHost", "Enter", "", INFORMATION);

            try
            {
                // Items and text are cleared on every call; columns are cleared only when the
                // selection type changes.
                listView1.Items.Clear();
                PropertiesTextBox.Clear();

                //For the first time..add columns to the list.
                if (ObjectSelected.Host != currentSelection)
                {
                    //Remove the previously added ones if any
                    listView1.Columns.Clear();

                    //Set the curent selection
                    currentSelection = ObjectSelected.Host;

                    
                    // Columns are rebuilt only when the selection type changes, so clicking a
                    // second host keeps the existing columns. currentSelection is shared with the
                    // LUN and path fill methods and with listView1_ColumnClick.
                    ColumnHeader PathID = new ColumnHeader();
                    ColumnHeader State = new ColumnHeader();
                    ColumnHeader LBPolicy = new ColumnHeader();

                    //Path ID
                    PathID.Text = "LUN ID";
                    PathID.TextAlign = HorizontalAlignment.Left;
                    PathID.Width = 300;

                    //State
                    State.Text = "Size";
                    State.TextAlign = HorizontalAlignment.Left;
                    State.Width = 50;

                    //LB Policy
                    LBPolicy.Text = "Load Balance Policy";
                    LBPolicy.TextAlign = HorizontalAlignment.Left;
                    LBPolicy.Width = 200;

                    //Add columns to ListView
                    listView1.Columns.Add(PathID);
                    listView1.Columns.Add(State);
                    listView1.Columns.Add(LBPolicy);
                }

                // Only the first server with this host name is shown, because of the break at the
                // end of the block.
                for (int i = 0; i < m_lcServers.Count; i++)
                {
                    //Fill in properties for the Host Machine.
                    if (m_lcServers[i].GetHostName().Equals(szHostName))
                    {                                              
                        //Set the thumbnail image for the host.
                        CaptionPictureBox.Image = ImageList32x32.Images[(int)Icons.HOST];

                        //Set the host properties text box
                        PropertiesTextBox.Text = m_lcServers[i].GetHostName();
                        PropertiesTextBox.AppendText("\r\n\r\n\r\n");
                        
                        PropertiesTextBox.AppendText("\r\n");
                        PropertiesTextBox.AppendText("Operating System\t  : " + m_lcServers[i].GetOperatingSystem());
                        PropertiesTextBox.AppendText("\r\n");
                        PropertiesTextBox.AppendText("Version\t\t  : " + m_lcServers[i].GetOSVersion().ToString());
                        PropertiesTextBox.AppendText(" ( " + m_lcServers[i].CSDVersion + " )" );
                        PropertiesTextBox.AppendText("\r\n");
                        PropertiesTextBox.AppendText("Manufacturer\t  : " + m_lcServers[i].GetManufacturer());

                        int dCounter = 0;
                        decimal lSize = 0;
                        StringBuilder strBuilder = new StringBuilder();                            

                        //List box for displaying LUN properties.
                        for (int j = 0; j < m_lcServers[i].GetLunCount(); j++)
                        {
                            CMPIOLun cCurLun = m_lcServers[i].GetLunAt(j);

                            //Convert size to appropriate units.
                            dCounter = 0;
                            lSize = cCurLun.Size;

                            // Divides by 1024 while the value is above 1024, counting the steps
                            // into szSizeExt. 5368709120 becomes 5242880, then 5120, then 5 with
                            // dCounter 3, shown as "5.00  GB". Exactly 1024 stays "1,024.00 Bytes"
                            // because the test is strict, and a size of 0 prints ".00". szSizeExt
                            // ends at PB, so 1024 PB or more would index past it.
                            while (lSize > 1024)
                            {
                                dCounter++;
                                lSize = lSize/1024;
                            }

                            // The builder is reused for every row, so it is emptied first.
                            strBuilder.Remove(0, strBuilder.Length);
                            strBuilder.AppendFormat("{0:#,#.00} ",lSize);

                            ListViewItem item = new ListViewItem(cCurLun.Caption,(int)Icons.LUN);
                            // listView1_ColumnClick sorts column 0 by this LUN-number tag and
                            // column 1 by the raw size tag, not by the text shown. Both tags must
                            // be boxed UInt64 for ListViewItemTagComparer.
                            item.SubItems[0].Tag = Convert.ToUInt64(cCurLun.LunID);

                            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
                            subItem.Text = strBuilder.ToString() + szSizeExt[dCounter];
                            subItem.Tag = cCurLun.Size;

                            item.SubItems.Add(subItem);
                          
                            // LBPolicy indexes szLBPolilcies directly, so 0 shows "None" and 2
                            // shows "Round-Robin". A value of 5 or more throws
                            // IndexOutOfRangeException, and the catch leaves the remaining LUNs
                            // unlisted.
                            item.SubItems.Add(szLBPolilcies[cCurLun.LBPolicy]);
                            item.ImageIndex = (int)Icons.LUN;
                            listView1.Items.Add(item);
                        }

                        //Remove stale events
                        int dEventsCount = m_lcServers[i].ServerEvents.Count;
                        // Same cap of 100 as in FillEvents: 120 stored events drops the oldest 20
                        // before the list is refilled.
                        if (dEventsCount > 100)
                        {
                            int dCounter2 = dEventsCount - 100;
                            m_lcServers[i].ServerEvents.RemoveRange(0, dCounter2);
                        }

                        FillEventsList(m_lcServers[i]);
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "FillPropertiesForHost", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "FillPropertiesForHost", "Exit", "", INFORMATION);
        }

        /// <summary>
        /// Fill properties window for the currently selected LUN
        /// </summary>
        /// <param name="szHostName">Name of the host machine</param>
        /// <param name="szInstanceName">Instance Name of the LUN</param>
        private void FillPropertiesForLun(string szHostName, string szInstanceName)
        {
            // Fills the Properties tab for one LUN. The text box shows caption, scaled size,
            // policy name and DSM path count; listView1 gets one row per performance entry with
            // path caption and Active or Ready. The method also sets the auto load balance check
            // mark from the host.
            LogServerTrace(m_szCurrentHost, "FillPropertiesForLun", "Enter", "", INFORMATION);

            try
            {
                listView1.Items.Clear();
                PropertiesTextBox.Clear();

                //For the first time..add columns to the list.
                if (ObjectSelected.Lun != currentSelection)
                {
                    //Remove the previously added ones if any
                    listView1.Columns.Clear();

                    //Set the curent selection
                    currentSelection = ObjectSelected.Lun;
                  
                    // Two columns, path caption and state, rebuilt only when the selection type
                    // changes, as in FillPropertiesForHost.
                    ColumnHeader PathID = new ColumnHeader();
                    ColumnHeader State = new ColumnHeader();
                    ColumnHeader LBPolicy = new ColumnHeader();

                    //Path ID
                    PathID.Text = "Path ID";
                    PathID.TextAlign = HorizontalAlignment.Left;
                    PathID.Width = 200;

                    //State
                    State.Text = "State";
                    State.TextAlign = HorizontalAlignment.Left;
                    State.Width = 50;


                    //Add columns to ListView
                    listView1.Columns.Add(PathID);
                    listView1.Columns.Add(State);

                }

                CMPIOLun cLun;
                CMPIOPath cPath;
                List<CDSMPath> cDSMPath;
                
                // Set once per call; only one LUN is formatted before the break, so the count
                // never carries over between LUNs.
                int dCounter = 0;
                decimal lSize = 0;

                String strPath;
                StringBuilder strBuilder = new StringBuilder();

                for (int i = 0; i < m_lcServers.Count; i++)
                {
                    //Fill in properties for the Host Machine.
                    if (m_lcServers[i].GetHostName().Equals(szHostName))
                    {                                            
                        //Loop thruogh the LUNs of server and set their properties.
                        for (int j = 0; j < m_lcServers[i].GetLunCount(); j++)
                        {
                            cLun = m_lcServers[i].GetLunAt(j);

                            //Found the LUN
                            if (cLun.GetInstanceName().Equals(szInstanceName))
                            {
                                cDSMPath = cLun.GetDsmPathList();

                                //Set the thumbnail for the LUN
                                CaptionPictureBox.Image = ImageList32x32.Images[1];

                                //Set name.
                                PropertiesTextBox.Text = cLun.Caption;
                                PropertiesTextBox.AppendText("\r\n\r\n\r\n");

                                //Set LUN Size.
                                lSize = cLun.Size;

                                //Convert to appropriate units.
                                while (lSize > 1024)
                                {
                                    dCounter++;
                                    lSize = lSize / 1024;
                                }

                                strBuilder.Remove(0, strBuilder.Length);
                                strBuilder.AppendFormat("{0:#,#.00} ", lSize);

                                PropertiesTextBox.AppendText("\r\nSize\t\t  : "
                                                        + strBuilder.ToString() + szSizeExt[dCounter]);

                                //Set Policy.
                                PropertiesTextBox.AppendText("\r\nLoad Balance Policy  : " +
                                                             szLBPolilcies[cLun.LBPolicy]);
                                
                                //Set Path Count
                                PropertiesTextBox.AppendText("\r\nAvailable Paths\t  : " + cDSMPath.Count.ToString());

                                //Set the Path list
                                foreach (CPerfInfo cInfo in m_lcServers[i].GetPerformanceCounterForLun(cLun.InstanceName))
                                {
                                    // Rows come from the server's performance counters for this
                                    // LUN, not from the DSM list. A path with no matching
                                    // CMPIOPath or PDO is shown by its numeric id.
                                    cPath = m_lcServers[i].GetPathByPathId(cInfo.PathId);
                                    CMPIOPdo cPDO = cLun.GetPdoByPathId(cInfo.PathId);

                                    if (cPath != null && cPDO != null)
                                    {
                                        strPath = cPath.AdapterName + " (" +
                                                    cPDO.GetSCSIPortNumber() + ", " +
                                                    cPDO.GetSCSIPathId() + ", " +
                                                    cPDO.GetSCSITargetId() + ", " +
                                                    cPDO.GetSCSILun() + ") ";
                                    }
                                    else
                                    {
                                        strPath = cInfo.PathId.ToString();
                                    }

                                    ListViewItem item = new ListViewItem(strPath, (int)Icons.PATH);

                                    // Either active state value shows as Active; every other value
                                    // shows as Ready.
                                    if ((UInt64)(ulAsEnum.ULONG_LB_PATH_STATE_ACTIVE) == cInfo.ActiveState ||
                                        (UInt64)(ulAsEnum.ULONG_LB_PATH_STATE_ACTIVE_NORMAL) == cInfo.ActiveState)
                                    {
                                        item.SubItems.Add("Active");
                                    }
                                    else
                                    {
                                        item.SubItems.Add("Ready");
                                    }
                                    listView1.Items.Add(item);
                                }
                                
                                break;
                            }
                        }

                        // The check mark mirrors the cached AutoLoadBalance flag of the host, not
                        // a fresh query.
                        if (m_lcServers[i].AutoLoadBalance)
                        {
                            autoLoadBalanceToolStripMenuItem.Checked = true;
                        }
                        else
                        {
                            autoLoadBalanceToolStripMenuItem.Checked = false;
                        }

                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "FillPropertiesForLun", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "FillPropertiesForLun", "Exit", "", INFORMATION);
        }

        private void FillPropertiesForPath(string szHostName,
                                          string szInstanceName,
                                          UInt64 uiPathId)
        {
            // Fills the Properties tab for one path of one LUN. The state comes from the DSM
            // primary flag, the SCSI location from the LUN's PDO when there is one, and adapter
            // name and PCI location from the server path; a one-row SCSI address table is added
            // too. Nothing is shown when the id is missing from the LUN's DSM list or from the
            // server's paths.
            LogServerTrace(m_szCurrentHost, "FillPropertiesForPath", "Enter", "", INFORMATION);

            try
            {
                listView1.Items.Clear();
                PropertiesTextBox.Clear();

                //For the first time..add columns to the list.
                if (ObjectSelected.Path != currentSelection)
                {
                    //Remove the previously added ones if any
                    listView1.Columns.Clear();

                    //Set the curent selection
                    currentSelection = ObjectSelected.Path;

                    // Four columns for SCSI port, path id, target and LUN, rebuilt only when the
                    // selection type changes.
                    ColumnHeader SCSIPort = new ColumnHeader();
                    ColumnHeader SCSIPathId = new ColumnHeader();
                    ColumnHeader SCSITarget = new ColumnHeader();
                    ColumnHeader SCSILun = new ColumnHeader();

                    //Port
                    SCSIPort.Text = "SCSI Port";
                    SCSIPort.TextAlign = HorizontalAlignment.Left;
                    SCSIPort.Width = 100;

                    //Path ID
                    SCSIPathId.Text = "SCSI Path ID";
                    SCSIPathId.TextAlign = HorizontalAlignment.Left;
                    SCSIPathId.Width = 100;
     
                    //Target
                    SCSITarget.Text = "SCSI Target";
                    SCSITarget.TextAlign = HorizontalAlignment.Left;
                    SCSITarget.Width = 100;

                    //Lun
                    SCSILun.Text = "SCSI Lun";
                    SCSILun.TextAlign = HorizontalAlignment.Left;
                    SCSILun.Width = 100;

                    //Add columns to ListView
                    listView1.Columns.Add(SCSIPort);
                    listView1.Columns.Add(SCSIPathId);
                    listView1.Columns.Add(SCSITarget);
                    listView1.Columns.Add(SCSILun);

                }

                CMPIOLun cLun;
                CMPIOPath cPath;

                List<CDSMPath> cPathList;

                for (int i = 0; i < m_lcServers.Count; i++)
                {
                    //Fill in properties for the Host Machine.
                    if (m_lcServers[i].GetHostName().Equals(szHostName))
                    {                                            
                        //Loop thruogh the LUNs of server and set their properties.
                        for (int j = 0; j < m_lcServers[i].GetLunCount(); j++)
                        {
                            cLun = m_lcServers[i].GetLunAt(j);

                            //Found the LUN
                            if (cLun.GetInstanceName().Equals(szInstanceName))
                            {
                                // The LUN's DSM path list decides whether the requested path id
                                // belongs to it.
                                cPathList = cLun.GetDsmPathList();

                                int k = 0;
                                bool bFlag = false;


                                for (k = 0; k < cPathList.Count; k++)
                                {
                                    // Finds the DSM entry for the path id and then the server path
                                    // with the same id. The DSM entry supplies the state and the
                                    // server path the adapter data.
                                    if (uiPathId == cPathList[k].GetPathId())
                                    {
                                        for (int l = 0; l < m_lcServers[i].GetPathCount(); l++)
                                        {
                                            cPath = m_lcServers[i].GetPathAt(l);
                                        
                                            if (uiPathId == cPath.GetPathId())
                                            {
                                                String szPathState;

                                                // Only the explicit not-primary value reads as
                                                // Ready; any other value reads as Active.
                                                if (cPathList[k].PrimaryPath == (UInt64)ulAsEnum.ULONG_IS_NOT_PRIMARY_PATH)
                                                {
                                                    szPathState = "Ready";
                                                }
                                                else
                                                {
                                                    szPathState = "Active";
                                                }

                                                //Set the thumbnail for the PATH
                                                CaptionPictureBox.Image = ImageList32x32.Images[2];

                                                // A path may have no PDO on this LUN, and then the
                                                // SCSI lines and the table row are left out.
                                                CMPIOPdo cPdo = cLun.GetPdoByPathId(cPath.PathId);

                                                //Set name.
                                                PropertiesTextBox.Text = cPath.Caption;
                                                PropertiesTextBox.AppendText("\r\n\r\n\r\n");

                                                //set State.
                                                PropertiesTextBox.AppendText("\r\n State\t\t  : " + szPathState);
                                                
                                                if (cPdo != null)
                                                {
                                                    //Set Location
                                                    PropertiesTextBox.AppendText("\r\n SCSI Location\t  : SCSI Port No. " + cPdo.GetSCSIPortNumber());
                                                    PropertiesTextBox.AppendText(", Path ID " + cPdo.GetSCSIPathId());
                                                    PropertiesTextBox.AppendText(", Target ID " + cPdo.GetSCSITargetId());
                                                    PropertiesTextBox.AppendText(", SCSI Lun " + cPdo.GetSCSILun());

                                                }

                                                //Set Adaptor Name
                                                PropertiesTextBox.AppendText("\r\n Adaptor Name\t  : " + cPath.GetAdapterName());

                                                //Set Adaptor Location
                                                PropertiesTextBox.AppendText("\r\n Adaptor Location\t  : PCI Bus No. " + cPath.GetBusNumber());
                                                PropertiesTextBox.AppendText( ", Device No. " + cPath.GetDeviceNumber());
                                                PropertiesTextBox.AppendText(", Function No. " + cPath.GetFunctionNumber());

                                                string szSCSIPort;
                                                string szPathId;

                                                string szTarget;
                                                string szLun;

                                                if (cPdo != null)
                                                {
                                                    szSCSIPort = cPdo.GetSCSIPortNumber().ToString();
                                                    szPathId = cPdo.GetSCSIPathId().ToString();

                                                    szTarget = cPdo.GetSCSITargetId().ToString();
                                                    szLun = cPdo.GetSCSILun().ToString();

                                                    ListViewItem item = new ListViewItem(szSCSIPort);
                                                    item.SubItems.Add(szPathId);
                                                    item.SubItems.Add(szTarget);
                                                    item.SubItems.Add(szLun);

                                                    listView1.Items.Add(item);
                                                }

                                                // bFlag stops the outer loop over DSM entries once
                                                // the path has been shown.
                                                bFlag = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (k >= cPathList.Count || bFlag)
                                    {
                                        break;
                                    }
                                }
                                // Stops after the first LUN with this instance name, whether or
                                // not the path was found.
                                break;
                            }
                        }


                        if (m_lcServers[i].AutoLoadBalance)
                        {
                            autoLoadBalanceToolStripMenuItem.Checked = true;
                        }
                        else
                        {
                            autoLoadBalanceToolStripMenuItem.Checked = false;
                        }
                    
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "FillPropertiesForPath", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "FillPropertiesForPath", "Exit", "", INFORMATION);
        }


        private void FillPerformanceTable(string szHostName, String szLunInstanceName, UInt64 u64PathId)
        {
            // Fills PerformanceListView with counter rows for one LUN of one host: every path of
            // the LUN when u64PathId is 0, otherwise only that path. Rows follow the ten designer
            // columns: path caption, state, reads, writes, bytes read, bytes written, non-I/O
            // requests, queue depth, retries and failures.
            LogServerTrace(m_szCurrentHost, "FillPerformanceTable", "Enter", "", INFORMATION);

            try
            {
                CMPIOLun cLun;

                for (int i = 0; i < m_lcServers.Count; i++)
                {
                    if (m_lcServers[i].GetHostName().Equals(szHostName))
                    {
                        for (int j = 0; j < m_lcServers[i].GetLunCount(); j++)
                        {
                            cLun = m_lcServers[i].GetLunAt(j);

                            if (cLun.GetInstanceName().Equals(szLunInstanceName))
                            {
                                string strPath;
                                
                                //Fill all the paths....Not a single Path.
                                if (0 == u64PathId)
                                {
                                    // Callers pass 0 to mean all paths, so a path whose real id is
                                    // 0 is never shown alone.
                                    PerformanceListView.Items.Clear();

                                    // Every performance entry of the LUN gets a row, in the order
                                    // the server returns them.
                                    foreach (CPerfInfo cInfo in m_lcServers[i].GetPerformanceCounterForLun(cLun.InstanceName))
                                    {
                                        //Convert the PathID to adapter name
                                        CMPIOPath cPath = m_lcServers[i].GetPathByPathId(cInfo.PathId);
                                        CMPIOPdo cPDO = cLun.GetPdoByPathId(cInfo.PathId);

                                        if (cPath != null && cPDO != null)
                                        {
                                            // Same caption rule as in the tree: the adapter with
                                            // the SCSI address when both path and PDO are found,
                                            // otherwise the numeric path id.
                                            strPath = cPath.AdapterName + " (" +
                                                        cPDO.GetSCSIPortNumber() + ", " +
                                                        cPDO.GetSCSIPathId() + ", " +
                                                        cPDO.GetSCSITargetId() + ", " +
                                                        cPDO.GetSCSILun() + ") ";
                                        }
                                        else
                                        {
                                            strPath = cInfo.PathId.ToString();
                                        }

                                        ListViewItem item = new ListViewItem(strPath, (int)Icons.PATH);


                                        // Non-active paths get an empty State cell here and a
                                        // single space in the single-path branch.
                                        if ((UInt64)(ulAsEnum.ULONG_LB_PATH_STATE_ACTIVE) == cInfo.ActiveState ||
                                            (UInt64)(ulAsEnum.ULONG_LB_PATH_STATE_ACTIVE_NORMAL) == cInfo.ActiveState)
                                        {
                                            item.SubItems.Add("Active");
                                        }
                                        else
                                        {
                                            item.SubItems.Add("");
                                        }

                                        // Counters are shown as raw numbers, without the unit
                                        // scaling used for LUN sizes.
                                        item.SubItems.Add(cInfo.NumberOfReads.ToString());
                                        item.SubItems.Add(cInfo.NumberOfWrites.ToString());
                                        item.SubItems.Add(cInfo.BytesRead.ToString());
                                        item.SubItems.Add(cInfo.BytesWritten.ToString());
                                        item.SubItems.Add(cInfo.NumberOfNonIOs.ToString());
                                        item.SubItems.Add(cInfo.QueueDepth.ToString());
                                        item.SubItems.Add(cInfo.NumberOfRetries.ToString());
                                        item.SubItems.Add(cInfo.NumberOfFailures.ToString());

                                        PerformanceListView.Items.Add(item);
                                    }
                                }
                                //Fill the specified Path Id
                                else
                                {
                                    PerformanceListView.Items.Clear();

                                    // Looks up the counters of one path. A null result makes the
                                    // dereference below throw, and the list then stays empty
                                    // because it was cleared first.
                                    CPerfInfo cInfo = m_lcServers[i].GetPerformanceCounterForPath(cLun.InstanceName, u64PathId);

                                    //Convert the PathID to adapter name
                                    CMPIOPath cPath = m_lcServers[i].GetPathByPathId(cInfo.PathId);
                                    CMPIOPdo cPDO = cLun.GetPdoByPathId(cInfo.PathId);

                                    if (cPath != null && cPDO != null)
                                    {
                                        strPath = cPath.AdapterName + " (" +
                                                    cPDO.GetSCSIPortNumber() + ", " +
                                                    cPDO.GetSCSIPathId() + ", " +
                                                    cPDO.GetSCSITargetId() + ", " +
                                                    cPDO.GetSCSILun() + ") ";
                                    }
                                    else
                                    {
                                        strPath = cInfo.PathId.ToString();
                                    }

                                    ListViewItem item = new ListViewItem(strPath, (int)Icons.PATH);

                                    if ((UInt64)(ulAsEnum.ULONG_LB_PATH_STATE_ACTIVE) == cInfo.ActiveState ||
                                        (UInt64)(ulAsEnum.ULONG_LB_PATH_STATE_ACTIVE_NORMAL) == cInfo.ActiveState)
                                    {
                                        item.SubItems.Add("Active");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(" ");
                                    }

                                    item.SubItems.Add(cInfo.NumberOfReads.ToString());
                                    item.SubItems.Add(cInfo.NumberOfWrites.ToString());
                                    item.SubItems.Add(cInfo.BytesRead.ToString());
                                    item.SubItems.Add(cInfo.BytesWritten.ToString());
                                    item.SubItems.Add(cInfo.NumberOfNonIOs.ToString());
                                    item.SubItems.Add(cInfo.QueueDepth.ToString());
                                    item.SubItems.Add(cInfo.NumberOfRetries.ToString());
                                    item.SubItems.Add(cInfo.NumberOfFailures.ToString());

                                    PerformanceListView.Items.Add(item);
                                }
                                break;
                            }
                        }
                        // Stops at the first host with this name, whether or not the LUN was
                        // found.
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "FillPerformanceTable", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "FillPerformanceTable", "Exit", "", INFORMATION);
        }


        /// <summary>
        /// Function to log traces to registered listner.
        /// </summary>
        /// <param name="szHostName">Host Machine.</param>
        /// <param name="szFunctionName">Function Name.</param>
        /// <param name="szMessage">Message.</param>
        /// <param name="szExtraInfo">Extra Information.</param>
        /// <param name="dErrorType">Error Type.</param>
        private void LogServerTrace(string szHostName,
                                      string szFunctionName,
                                      string szMessage,
                                      string szExtraInfo,
                                      int dErrorType) 
        {
            // The trace level is read from the registry on every call, so a changed DebugLevel
            // takes effect without a restart. Zero, a missing value or an unreadable value
            // disables tracing; otherwise both the message type and the level are passed to
            // WriteElement.
            int dTraceLevel = GetTraceLevel();

            if (dTraceLevel != 0)
            {
                m_Trace.WriteElement(szHostName, szFunctionName,
                            szMessage, szExtraInfo, dErrorType, dTraceLevel);

            }
        }

        /// <summary>
        /// Function to log traces to registered listner.
        /// </summary>
        /// <param name="szFunctionName">Function Name.</param>
        /// <param name="szMessage">Message.</param>
        /// <param name="szExtraInfo">Extra Information.</param>
        /// <param name="dErrorType">Error Type.</param>
        private void LogServerTrace(object sender,
                                      string szFunctionName,
                                      string szMessage,
                                      string szExtraInfo,
                                      int dErrorType)
        {
            int dTraceLevel = GetTraceLevel();
                    
            if (dTraceLevel != 0)
            {
                // Used as CServer.LoggingDelegate, so sender is the CServer raising the trace.
                // Calls from this form pass a string host and bind to the other overload, string
                // being the more specific parameter type, even when the string is null.
                CServer cServer = (CServer)sender;

                m_Trace.WriteElement(cServer.HostName, szFunctionName,
                            szMessage, szExtraInfo, dErrorType, dTraceLevel);

            }
        }

        /// <summary>
        /// Function to log traces for Exceptions.
        /// </summary>
        public void LogException(Exception ex)
        {
            // Get stack trace for the exception with source file information
            StackTrace st = new StackTrace(ex, true);

            // Builds one entry per stack frame in the form "Method : <signature> : Line : <n>"
            // followed by a carriage return. The line number is 0 when no symbol information is
            // available.
            string szTemp = "";

            // Loop over each frame in stack trace
            for (int i = 0; i < st.FrameCount; i++)
            {
                // Get a frame
                StackFrame frame = st.GetFrame(i);

                // GetMethod's ToString gives the method signature with return type and parameter
                // types.
                szTemp = szTemp + "Method : " + frame.GetMethod() + " : "; // Print name of method
                szTemp = szTemp + "Line : " + frame.GetFileLineNumber() + "\r"; // Print line number
            }

            // Logged at ERROR through the same trace-level gate, so nothing is written when
            // tracing is off.
            LogServerTrace(m_szCurrentHost, "Exception Details", szTemp , "", ERROR);
        }

        /// <summary>
        /// Function to handle new events and display them on main screen
        /// </summary>
        /// <param name="sender">CServer class object</param>
        /// <param name="args">New Events.</param>
        private void HandleNewEvents(Object sender, Event args)
        {
            // Events arrive on the watcher's thread; the list belongs to the window's thread.
            if (InvokeRequired)
            {
                // Invoke blocks the watcher's thread until the window's thread has run this same
                // method with the same arguments, where InvokeRequired is false.
                Invoke(new CServer.EventDelegate(HandleNewEvents), sender, args);
                return;
            }

            LogServerTrace(m_szCurrentHost, "HandleNewEvents", "Enter", "", INFORMATION);
            // The message is traced before the host check, so events from every host are traced
            // even when they are not listed.
            LogServerTrace(m_szCurrentHost, "HandleNewEvents", args.szMessage, "", INFORMATION);
            
            try
            {
                CServer cServer = (CServer)sender;

                // Events from hosts other than the current one are not added to the list here.
                if (m_szCurrentHost.Equals(cServer.HostName))
                {              
                    // The stored number is read as ticks. ToLocalTime treats the unspecified-kind
                    // value as UTC, and adding 1600 years moves a count that starts in 1601 onto
                    // DateTime's year-1 origin.
                    DateTime dt = new DateTime((long)args.ui64Time);
                    dt = dt.ToLocalTime();
                    dt = dt.AddYears(1600);

                    // uiSeverity indexes both szSeverity and SeverityImageList: 0 is Error, 1
                    // Warning, 2 Information. A value of 3 or more throws
                    // IndexOutOfRangeException, and the event is not listed.
                    ListViewItem item = new ListViewItem(szSeverity[args.uiSeverity]);
                    item.ImageIndex = Convert.ToInt32(args.uiSeverity);

                    ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
                    subItem1.Text = dt.ToShortDateString() + " " + dt.ToLongTimeString();
                    // The raw tick value is the Tag that ListViewItemTagComparer uses to sort the
                    // Time column.
                    subItem1.Tag = args.ui64Time;

                    item.SubItems.Add(subItem1);
                    item.SubItems.Add(cServer.HostName);
                    item.SubItems.Add(args.szMessage);

                    EventsListView.Items.Add(item);
                }

                if (args.bRefresh)
                {
                    // When the event asks for a refresh, m_RefreshDelegate runs
                    // PerfactPathView_RefreshObjects, which rebuilds the whole tree; this happens
                    // even for events from other hosts. On the window's thread Invoke runs it
                    // directly.
                    Invoke(m_RefreshDelegate);
                }

            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "HandleNewEvents", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "HandleNewEvents", "Exit", "", INFORMATION);
        }

        public void FillEventsList(CServer cServer)
        {
            LogServerTrace(m_szCurrentHost, "FillEventsList", "Exit", "", INFORMATION);

            try
            {
                // Replaces the Events list with the server's stored events, using the same
                // severity, time and tag rules as HandleNewEvents.
                EventsListView.Items.Clear();

                // EventsListView has Sorting set to Ascending, so rows are ordered by their Type
                // text unless a column sorter from EventsListView_ColumnClick is in place.
                foreach (Event cEvent in cServer.ServerEvents)
                {
                    DateTime dt = new DateTime((long)cEvent.ui64Time);
                    dt = dt.ToLocalTime();
                    dt = dt.AddYears(1600);

                    ListViewItem item = new ListViewItem(szSeverity[cEvent.uiSeverity], Convert.ToInt32(cEvent.uiSeverity));

                    ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
                    subItem1.Text = dt.ToShortDateString() + " " + dt.ToLongTimeString();
                    subItem1.Tag = cEvent.ui64Time;

                    item.SubItems.Add(subItem1);
                    item.SubItems.Add(cServer.HostName);
                    item.SubItems.Add(cEvent.szMessage);

                    EventsListView.Items.Add(item);
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "FillEventsList", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "FillEventsList", "Exit", "", INFORMATION);
        }

        private void ModifyMenuItems()
        {
            // With no servers, disables refresh, system information, the Operations menu, the
            // advanced settings button and menu item, and the policy button. With at least one
            // server it re-enables refresh, system information and the Operations menu.
            if (m_lcServers.Count == 0)
            {
                refreshToolStripMenuItem.Enabled = false;
                RefreshButton.Enabled = false;
                RefreshContextMenuItem.Enabled = false;

                systemInformationToolStripMenuItem.Enabled = false;
                SysInfoButton.Enabled = false;
                SysInfoContextMenuItem.Enabled = false;

                operationsToolStripMenuItem.Enabled = false;

                AdvancedSettingsButton.Enabled = false;
                AdvancedSettingsContextMenuItem.Enabled = false;

                ChangeLBPolicyButton.Enabled = false;
            }
            else
            {
                refreshToolStripMenuItem.Enabled = true;
                RefreshButton.Enabled = true;
                RefreshContextMenuItem.Enabled = true;

                systemInformationToolStripMenuItem.Enabled = true;
                SysInfoButton.Enabled = true;
                SysInfoContextMenuItem.Enabled = true;

                operationsToolStripMenuItem.Enabled = true;            
            }
        }

        /// <summary>
        /// For testing events
        /// </summary>
        public void testEvents()
        {
        }

        /// <summary>
        /// Handle the peformance refresh timer
        /// </summary>
        private void RefreshPerformanceCounters(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on the window's thread through SynchronizingObject every m_uiRefreshRate
            // seconds. Nothing refreshes until a LUN or path has been chosen, since m_szCurrentLun
            // starts null, and neither branch runs while a host node is selected. A null
            // SelectedNode makes the Name access throw, and the catch logs it.
            LogServerTrace(m_szCurrentHost, "RefreshPerformanceCounters", "Enter", "", INFORMATION);
            try
            {
                if (m_szCurrentHost != null && m_szCurrentLun != null)
                {
                    if (treeView1.SelectedNode.Name.StartsWith("Path"))
                    {
                        // The path id comes from the selected node's Tag, not from
                        // m_u64CurrentPath, which a right-click may have changed.
                        FillPerformanceTable(m_szCurrentHost, m_szCurrentLun, Convert.ToUInt64(treeView1.SelectedNode.Tag));
                    }
                    else if (treeView1.SelectedNode.Name.StartsWith("Lun"))
                    {
                        FillPerformanceTable(m_szCurrentHost, m_szCurrentLun, 0);
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "RefreshPerformanceCounters", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "RefreshPerformanceCounters", "Exit", "", INFORMATION);
        }

        /// <summary>
        /// Function to get the Trace Level from the registry settings.
        /// </summary>
        /// <returns>The trace level from Registry</returns>
        private int GetTraceLevel()
        {
            try
            {
                // GetValue returns the default 0 when the value is missing and null when the key
                // is missing. Unboxing null or a non-DWORD value throws, and the catch turns that
                // into 0, meaning tracing off.
                object pRegValue = Microsoft.Win32.Registry.GetValue(m_szUserRoot + "\\" + m_szSubkey, "DebugLevel", 0);
                return(int)pRegValue;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Function to get the install folder from the registry settings.
        /// </summary>
        /// <returns>The install folder path from Registry</returns>
        private string GetInstallFolderPath()
        {            
            // "" is returned when there is no InstallFolder value, and also when the key itself is
            // missing, for which Registry.GetValue returns null.
            Object pRegValue = Microsoft.Win32.Registry.GetValue(m_szUserRoot + "\\" + m_szSubkey, "InstallFolder", "");

            // A value stored as any type other than string makes the cast throw
            // InvalidCastException.
            return (string)pRegValue ?? "";
            
        }

        /// <summary>
        /// Event to handle an item selected on the tree.
        /// Actions are performed depending on the item selected
        /// and such as fill the properties and performance table etc.
        /// </summary>
        /// <param name="sender">The tree object.</param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
             // Branches on the node Name prefix set in CreateTreeNodes. Each branch sets which
             // LUN-only commands are shown, stores the current host, LUN and path in the shared
             // fields used by command handlers and the timer, and fills the Properties and
             // Performance tabs.
             LogServerTrace(m_szCurrentHost, "TreeViewSelect", "Enter", "", TRACE);
             try
            {
                //Select the Host Item
                if ( e.Node.Name.StartsWith("Host") )
                {
                    // The host Tag is the server's IsRemote value, used for both image indexes so
                    // the icon stays the same while selected.
                    e.Node.SelectedImageIndex = (int)e.Node.Tag;
                    e.Node.ImageIndex = (int)e.Node.Tag;

                    //No clear path stats, not supported at Host Level.
                    toolStripSeparator4.Visible = false;
                    clearPathStatisticsToolStripMenuItem.Visible = false;
                    changeLoadBalancePolicyToolStripMenuItem.Visible = false;

                    //Disable LB Policy button on the toolbar.
                    ChangeLBPolicyButton.Enabled = false;

                    // The node text is the server host name, which the fill methods and command
                    // handlers match against.
                    m_szCurrentHost = e.Node.Text;
                    FillPropertiesForHost(e.Node.Text);

                    //Incase of no LUN...Remove Advanced settings
                    for (int i = 0; i < m_lcServers.Count; i++)
                    {
                        if (m_lcServers[i].GetHostName().Equals(e.Node.Text))
                        {
                            // A host with no LUNs hides or disables Advanced Settings and Auto
                            // Load Balance. With LUNs they are enabled, and the check mark follows
                            // the cached flag.
                            if (m_lcServers[i].GetLunCount() < 1)
                            {
                                AdvancedSettingsContextMenuItem.Visible = false;
                                AdvancedSettingsButton.Enabled = false;

                                AdnacedSettingsToolStripMenuItem.Enabled =  false;
                                autoLoadBalanceToolStripMenuItem.Enabled = false;
                            }
                            else
                            {
                                AdvancedSettingsContextMenuItem.Visible = true;
                                AdvancedSettingsButton.Enabled = true;

                                AdnacedSettingsToolStripMenuItem.Enabled = true;
                                autoLoadBalanceToolStripMenuItem.Enabled = true;

                                if (m_lcServers[i].AutoLoadBalance)
                                {
                                    autoLoadBalanceToolStripMenuItem.Checked = true;
                                }
                                else
                                {
                                    autoLoadBalanceToolStripMenuItem.Checked = false;

                                }
                            }
                            break;
                        }
                    }

                    PerformanceListView.Items.Clear();            
                    // The Performance list is emptied and hidden for a host, since counters are
                    // filled only per LUN or path.
                    PerformanceListView.Visible = false;
                 }
                //Select the LUN Item
                else if (e.Node.Name.StartsWith("Lun"))
                {
                    //Select pariticular host node if it contains any LUN and Path nodes.
                    e.Node.Parent.SelectedImageIndex = (int)e.Node.Parent.Tag;
                    // The parent host's icon is reset from its Tag, so it keeps its local or
                    // remote image.
                    e.Node.Parent.ImageIndex = (int)e.Node.Parent.Tag;

                    //Set the LUN node image.
                    e.Node.SelectedImageIndex = (int)Icons.LUN;

                    // LUN nodes show the clear-statistics and change-policy menu items and enable
                    // the policy button.
                    toolStripSeparator4.Visible = true;
                    clearPathStatisticsToolStripMenuItem.Visible = true;
                    changeLoadBalancePolicyToolStripMenuItem.Visible = true;

                    //Enable LB Policy button on the toolbar.
                    ChangeLBPolicyButton.Enabled = true;

                    AdvancedSettingsContextMenuItem.Visible = true;
                    AdvancedSettingsButton.Enabled = true;

                    AdnacedSettingsToolStripMenuItem.Enabled = true;
                    autoLoadBalanceToolStripMenuItem.Enabled = true;

                    PerformanceListView.Visible = true;

                    //Store the information for later use.
                    m_szCurrentHost = e.Node.Parent.Text;
                    // The Lun node's Tag holds the instance name used to find the LUN.
                    m_szCurrentLun = e.Node.Tag.ToString();

                    FillPropertiesForLun(m_szCurrentHost, m_szCurrentLun);

                    PerformanceListView.Items.Clear();
                    // 0 asks FillPerformanceTable for every path of the LUN.
                    FillPerformanceTable(m_szCurrentHost, m_szCurrentLun, 0);
                }
                //Select the Path Item - paths are not expandable.
                else if (e.Node.Name.StartsWith("Path"))
                {
                    //Select pariticular host and LUN node if it contains any LUN and Path nodes.
                    e.Node.Parent.Parent.SelectedImageIndex = (int)e.Node.Parent.Parent.Tag;
                    // A path's host is its grandparent node; its Tag gives the host icon.
                    e.Node.Parent.Parent.ImageIndex = (int)e.Node.Parent.Parent.Tag;

                    //Set the Path node image.
                    e.Node.SelectedImageIndex = (int)Icons.PATH;

                    AdvancedSettingsContextMenuItem.Visible = true;
                    AdvancedSettingsButton.Enabled = true;

                    AdnacedSettingsToolStripMenuItem.Enabled = true;
                    autoLoadBalanceToolStripMenuItem.Enabled = true;

                    toolStripSeparator4.Visible = true;

                    //Individual path cannot be reset
                    clearPathStatisticsToolStripMenuItem.Visible = false;
                    changeLoadBalancePolicyToolStripMenuItem.Visible = false;

                    //Disable LB Policy button on the toolbar.
                    ChangeLBPolicyButton.Enabled = false;

                    PerformanceListView.Visible = true;

                    //Store the information for later use.
                    m_szCurrentHost = e.Node.Parent.Parent.Text;
                    m_szCurrentLun = e.Node.Parent.Tag.ToString();
                    // A path is located by its own Tag, its parent LUN's Tag and its grandparent
                    // host's text.
                    m_u64CurrentPath = Convert.ToUInt64(e.Node.Tag);

                    FillPropertiesForPath(m_szCurrentHost, m_szCurrentLun, m_u64CurrentPath);

                    PerformanceListView.Items.Clear();
                    FillPerformanceTable(m_szCurrentHost, m_szCurrentLun, m_u64CurrentPath);
                }
            }
             catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "TreeViewSelect", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

             LogServerTrace(m_szCurrentHost, "TreeViewSelect", "Exit", "", TRACE);
        }

        /// <summary>
        /// Event function to resposible for Changing MPIO Load Balance Policy.
        /// </summary>
        private void ChangeLBPolicyButton_Click(object sender, EventArgs e)
        {
            // Opens ChangeLBPolicy for the current host and LUN, with the current policy
            // preselected and the LUN's paths split into a selected (primary) list and an
            // available list. On OK the selected captions are mapped back to path ids and sent
            // with the chosen policy to ChangeLoadBalancePolicy; success triggers a full refresh.
            LogServerTrace(m_szCurrentHost, "ChangeLBPolicy", "Enter", "", TRACE);
            try
            {
                for (int i = 0; i < m_lcServers.Count; i++)
                {
                    if (m_lcServers[i].HostName.Equals(m_szCurrentHost))
                    {
                        // m_szCurrentLun may come from a right-click rather than from the tree
                        // selection; see treeView1_MouseClick.
                        CMPIOLun cLun = m_lcServers[i].GetLunByInstanceName(m_szCurrentLun);

                        if (null == cLun)
                        {
                            MessageBox.Show("Failed to get the LUN Objects", HelpStrings.ProductName);
                            return;
                        }

                        
                        //Window for changing MPIO Load balance policy.
                        ChangeLBPolicy cPolicy = new ChangeLBPolicy();

                        //Set the current LB Policy.
                        if ((UInt32)(MPIO_LB_POLICY.MPIO_LB_FAILOVER) == cLun.LBPolicy)
                        {
                            // Only the radio button matching the current policy is selected; for
                            // any other value this code preselects none.
                            cPolicy.FailOverRadioButton.Select();
                        }
                        else if ((UInt32)(MPIO_LB_POLICY.MPIO_LB_ROUND_ROBIN) == cLun.LBPolicy)
                        {
                            cPolicy.RoundRobinRadioButton.Select();
                        }
                        else if ((UInt32)(MPIO_LB_POLICY.MPIO_LB_ROUND_ROBIN_WITH_SUBSET) == cLun.LBPolicy)
                        {
                            cPolicy.RoundRobinSubsetRadioButton.Select();
                        }
                        else if ((UInt32)(MPIO_LB_POLICY.MPIO_LB_WEIGHTED_PATHS) == cLun.LBPolicy)
                        {
                            cPolicy.LeastQueueDepthRadioButton.Select();
                        }

                        //Association between path names and path IDs.
                        List<PathNameIDAssn> cPathNameIDAssn = new List<PathNameIDAssn>();
                        List<UInt64> listPathIds = new List<UInt64>();
                        
                        foreach (CDSMPath cDSMPath in cLun.DSMPaths)
                        {
                            foreach (CMPIOPath cMPIOPath in m_lcServers[i].Paths)
                            {
                                // Pairs each DSM path of the LUN with the server path of the same
                                // id.
                                if ( cMPIOPath.PathId.Equals(cDSMPath.PathId) )
                                {
                                    PathNameIDAssn cAssn = new PathNameIDAssn();

                                    //Fill iSCSI Pdo Information...provide common set of data
                                    //for LUNs that use software iScsi port driver
                                    CMPIOPdo cPdo = cLun.GetPdoByPathId(cMPIOPath.PathId);
                                    
                                    if (cPdo != null)
                                    {
                                        // The caption is rebuilt and stored on the path. Without a
                                        // PDO it is only the numeric id, unlike the tree's PCI
                                        // fallback.
                                        cMPIOPath.Caption = cMPIOPath.AdapterName + " (" +
                                                    cPdo.GetSCSIPortNumber() + ", " +
                                                    cPdo.GetSCSIPathId() + ", " +
                                                    cPdo.GetSCSITargetId() + ", " +
                                                    cPdo.GetSCSILun() + ") ";
                                    }
                                    else
                                    {
                                        cMPIOPath.Caption = cMPIOPath.PathId.ToString();
                                    }

                                    if ((UInt64)(ulAsEnum.ULONG_IS_PRIMARY_PATH) == cDSMPath.PrimaryPath)
                                    {
                                        // Primary paths start in the selected list and all others
                                        // in the available list.
                                        cPolicy.SelectedPathsListBox.Items.Add(cMPIOPath.Caption);
                                    }
                                    else
                                    {
                                        cPolicy.AvailablePathsListBox.Items.Add(cMPIOPath.Caption);
                                    }

                                    cAssn.szPathName = cMPIOPath.Caption;
                                    cAssn.u64Pathid = cMPIOPath.PathId;
                                    // The caption is the only link from a list box entry back to
                                    // its path id.
                                    cPathNameIDAssn.Add(cAssn);
                                }
                            }
                        }

                        //Set the Lun name.
                        cPolicy.m_szLunName = cLun.Caption;
                        // The dialog receives the current policy as well as the LUN caption.
                        cPolicy.m_uiCurrentLBPolicy = cLun.LBPolicy;


                        //Display the dialog for comfirmation of playing with Load Balance.
                        if (DialogResult.OK != cPolicy.ShowDialog())
                        {
                            // Cancel leaves the policy unchanged and ends the search.
                            break;
                        }
                        else
                        {
                            //Prepare the path list
                            listPathIds.Clear();

                            // Each selected caption adds every path id with an equal caption, so
                            // when two paths share a caption, both are included if either is
                            // selected.
                            foreach (string strSelPathName in cPolicy.SelectedPathsListBox.Items)
                            {
                                foreach (PathNameIDAssn tmpAssn in cPathNameIDAssn)
                                {
                                    if (strSelPathName.ToString().Equals(tmpAssn.szPathName))
                                    {
                                        listPathIds.Add(tmpAssn.u64Pathid);
                                    }
                                }
                            }

                            //Change load balance policy.
                            int dStatus = m_lcServers[i].ChangeLoadBalancePolicy(m_szCurrentLun,
                                                                       cPolicy.m_uiSelectedLBPolicy,
                                                                        listPathIds);

                            // -1 is the failure value tested here; any other return counts as
                            // success.
                            if (-1 == dStatus)
                            {
                                MessageBox.Show("Failed to change the policy. " +
                                                "Please try the operation again later.", HelpStrings.ProductName);
                            }
                            else
                            {
                                // The refresh rebuilds the tree and then selects the first host
                                // node.
                                Invoke(m_RefreshDelegate);
                            }
                            // Ends the search after the current host once the dialog has been
                            // answered.
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "ChangeLBPolicy", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "ChangeLBPolicy", "Exit", "", TRACE);
        }

        /// <summary>
        /// Event function to handle new connections with remote machines.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            // Asks for a host and credentials, then connects a WMI scope. For a host not yet
            // listed it creates the CServer, starts its event listener, discovers LUNs, DSM data
            // and paths, and adds the host's tree node.
            LogServerTrace(m_szCurrentHost, "ConnectButton", "Enter", "", TRACE);

            //Create connection window dialog.
            ConnectionWindow cCWindow = new ConnectionWindow();
            cCWindow.ShowDialog();

            // m_bContinue is set by the dialog; false skips the connection.
            if (cCWindow.m_bContinue)
            {    
                //Connect to the host.
                try
                {
                    System.Management.ConnectionOptions connOptions = new System.Management.ConnectionOptions();
                    connOptions.Username = cCWindow.GetUserName();
                    connOptions.Password = cCWindow.GetPassword();

                    string szHost = cCWindow.GetHostName();

                    System.Management.ManagementScope scope;

                    // The match ignores case, as at startup.
                    if (szHost.ToUpper().Equals("LOCALHOST"))
                    {
                        // For localhost the scope path is the relative "root", which
                        // System.Management opens on the local machine; remote hosts use the UNC
                        // form. CreateServerObject switches the namespace to root\cimv2 before it
                        // queries.
                        scope = new System.Management.ManagementScope(@"root", connOptions);
                    }
                    else
                    {
                        scope = new System.Management.ManagementScope(@"\\" + szHost +
                                                                      @"\root", connOptions);
                    }

                    //Connect.
                    Cursor = Cursors.WaitCursor;
                    // Connect blocks while the host is contacted and throws on failure.
                    scope.Connect();
                    Cursor = Cursors.Default;

                    // Because Connect throws on failure, this check covers only a scope that
                    // returned without connecting.
                    if (scope.IsConnected == false)
                    {
                        MessageBox.Show("Failed to connect to host: " + cCWindow.GetHostName(), "Error");
                        return;
                    }

                    //Initiallize objects.
                    int dServersCount = m_lcServers.Count;
                    int dServerIndex = CreateServerObject(cCWindow.GetHostName(), scope);

                    //Initialize Object, Populate the initial tree and add new nodes for the LUNS and Paths 
                    //(Since the remote host is connected...we dont have to worry about the 
                    //Local host.)
                    // An index below the former count is a host that is already connected, and
                    // already has its LUNs, tree node and event watcher.
                    if (-1 != dServerIndex && dServerIndex >= dServersCount)
                    {
                        // Same order as at startup: event listening, LUNs, DSM data, paths, then
                        // the tree.
                        CServer cServer = m_lcServers[dServerIndex];

                        // Start listening for events on the connected host.
                        cServer.StartListeningForEvents();

                        CreateLunObjects(ref cServer);
                        CreateDsmObjects(ref cServer);
                        CreatePathObjects(ref cServer);
                        CreateTreeNodes(cServer.HostName);              

                        // The commands that need a server are enabled again.
                        ModifyMenuItems();
                    }
                }
                catch (Exception exc)
                {
                    // Failures are reported with the exception message. The cursor is reset here
                    // because the line after Connect was skipped.
                    LogServerTrace(cCWindow.GetHostName(), "ConnectButton", exc.Message, exc.ToString(), ERROR);
                    LogException(exc);
                    MessageBox.Show("Failed to connect to host: " + cCWindow.GetHostName() + "\nError : " + exc.Message, 
                                    "Error in Connection");
                    Cursor = Cursors.Default;
                }
            }

            LogServerTrace(cCWindow.GetHostName(), "ConnectButton", "Exit", "", TRACE);
        }

        /// <summary>
        /// Event Function to handle system information.
        /// </summary>
        private void SysInfoButton_Click(object sender, EventArgs e)
        {
            // Builds a text report for the current host in a SystemInfo dialog: host and OS data,
            // each IP address, versions of the storage driver files found on disk, and for each
            // LUN its data plus, per path, the adapter, primary flag and counters.
            LogServerTrace(m_szCurrentHost, "SystemInfo", "Enter", "", TRACE);

            Cursor = Cursors.WaitCursor;

            try
            {
                for (int i = 0; i < m_lcServers.Count; i++)
                {
                    // Only the first server with the current host name is reported.
                    if (m_lcServers[i].HostName.Equals(m_szCurrentHost))
                    {
                        SystemInfo cSystemInfo = new SystemInfo();
                        CPerfInfo cPathPerfInfo;

                        //Server Information
                        cSystemInfo.AddSystemInfo("Host Name           : " + m_lcServers[i].HostName);
                        cSystemInfo.AddSystemInfo("Operating System    : " + m_lcServers[i].OperatingSystem);
                        cSystemInfo.AddSystemInfo("Version             : " + m_lcServers[i].OSVersion +
                                                                " ( " + m_lcServers[i].CSDVersion + " )"  );
                        cSystemInfo.AddSystemInfo("Manufacturer        : " + m_lcServers[i].Manufacturer);

                        // IP Addresses
                        for (int j = 0; j < m_lcServers[i].IPAddress.Count; j++)
                        {
                            // Only the first address carries the label; the rest are aligned under
                            // it.
                            if ( 0 == j )
                            {
                                cSystemInfo.AddSystemInfo("IP Address          : " + m_lcServers[i].IPAddress[j]);
                            }
                            else
                            {
                                cSystemInfo.AddSystemInfo("                    : " + m_lcServers[i].IPAddress[j]);
                            }
                        }
                        
                        cSystemInfo.AddSystemInfo(" ");

                        //System variables
                        string szWindowsRoot = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\Drivers\\";

                        //Storport
                        if (System.IO.File.Exists(szWindowsRoot + "storport.sys"))
                        {
                            // The driver folder is System32\Drivers on the machine running this
                            // program, whichever host is selected. A driver file that is not there
                            // is left out of the report.
                            System.Diagnostics.FileVersionInfo drv;
                            drv = System.Diagnostics.FileVersionInfo.GetVersionInfo(szWindowsRoot + "storport.sys");
                            cSystemInfo.AddSystemInfo("Storport File       : " + drv.FileDescription + " ( " + drv.FileName + " )");
                            cSystemInfo.AddSystemInfo("Storport Version    : " + drv.FileVersion);
                            cSystemInfo.AddSystemInfo(" ");
                        }

                        //MPIO
                        if (System.IO.File.Exists(szWindowsRoot + "mpio.sys"))
                        {
                            System.Diagnostics.FileVersionInfo drv;
                            drv = System.Diagnostics.FileVersionInfo.GetVersionInfo(szWindowsRoot + "mpio.sys");
                            cSystemInfo.AddSystemInfo("MPIO File           : " + drv.FileDescription + " ( " + drv.FileName + " )");
                            cSystemInfo.AddSystemInfo("MPIO Version        : " + drv.FileVersion);
                            cSystemInfo.AddSystemInfo(" ");
                        }

                        //MPDEV
                        if (System.IO.File.Exists(szWindowsRoot + "mpdev.sys"))
                        { 
                            System.Diagnostics.FileVersionInfo drv;
                            drv = System.Diagnostics.FileVersionInfo.GetVersionInfo(szWindowsRoot + "mpdev.sys");
                            cSystemInfo.AddSystemInfo("MPDEV File          : " + drv.FileDescription + " ( " + drv.FileName + " )");
                            cSystemInfo.AddSystemInfo("MPDEV Version       : " + drv.FileVersion);
                            cSystemInfo.AddSystemInfo(" ");
                        }

                        //MPSPFLTR
                        if (System.IO.File.Exists(szWindowsRoot + "mpspfltr.sys"))
                        {
                            System.Diagnostics.FileVersionInfo drv;
                            drv = System.Diagnostics.FileVersionInfo.GetVersionInfo(szWindowsRoot + "mpspfltr.sys");
                            cSystemInfo.AddSystemInfo("MPSPFLTR File       : " + drv.FileDescription + " ( " + drv.FileName + " )");
                            cSystemInfo.AddSystemInfo("MPSPFLTR Version    : " + drv.FileVersion);
                            cSystemInfo.AddSystemInfo(" ");
                        }

                        //DSM
                        if (System.IO.File.Exists(szWindowsRoot + HelpStrings.DSMName + ".sys"))
                        { 
                            System.Diagnostics.FileVersionInfo drv;
                            drv = System.Diagnostics.FileVersionInfo.GetVersionInfo(szWindowsRoot + HelpStrings.DSMName + ".sys");
                            cSystemInfo.AddSystemInfo("DSM File            : " + drv.FileDescription + " ( " + drv.FileName + " )");
                            cSystemInfo.AddSystemInfo("DSM Version         : " + drv.FileVersion);
                            cSystemInfo.AddSystemInfo(" ");
                        }

                        // One block per LUN follows the driver sections, with one sub-block per
                        // matched path.
                        foreach (CMPIOLun cLun in m_lcServers[i].Luns)
                        {
                            cSystemInfo.AddSystemInfo(" ");
                            cSystemInfo.AddSystemInfo("  LUN                 : " + cLun.Caption);
                            cSystemInfo.AddSystemInfo("  Instance Name       : " + cLun.InstanceName);
                            cSystemInfo.AddSystemInfo("  Device Name         : " + cLun.DeviceName);
                            cSystemInfo.AddSystemInfo("  Size                : " + cLun.Size);
                            // Same direct indexing of szLBPolilcies by policy value as in the
                            // Properties views.
                            cSystemInfo.AddSystemInfo("  Load Balance Policy : " + szLBPolilcies[cLun.LBPolicy]);

                            foreach (CDSMPath cCurPath in cLun.DSMPaths)
                            {
                               foreach (CMPIOPath cPath in m_lcServers[i].Paths) 
                               {
                                   if (cPath.PathId.Equals(cCurPath.PathId))
                                   {                                       
                                       CMPIOPdo cPdo = cLun.GetPdoByPathId(cPath.PathId);

                                       cSystemInfo.AddSystemInfo(" ");

                                       if (cPdo != null)
                                       {
                                           String szPathName = cPath.AdapterName + " (" +
                                                    cPdo.GetSCSIPortNumber() + ", " +
                                                    cPdo.GetSCSIPathId() + ", " +
                                                    cPdo.GetSCSITargetId() + ", " +
                                                    cPdo.GetSCSILun() + ") ";

                                            cSystemInfo.AddSystemInfo("    Path Name           : " + szPathName);
                                       }

                                       cSystemInfo.AddSystemInfo("    Path ID             : " + cPath.PathId);

                                       // Any value other than the not-primary constant prints
                                       // TRUE.
                                       if (cCurPath.PrimaryPath != (UInt64)(ulAsEnum.ULONG_IS_NOT_PRIMARY_PATH))
                                       {
                                           cSystemInfo.AddSystemInfo("    Primary Path        : TRUE");
                                       }
                                       else
                                       {
                                           cSystemInfo.AddSystemInfo("    Primary Path        : FALSE");
                                       }
                                       
                                       cSystemInfo.AddSystemInfo("    Device Number       : " + cPath.DeviceNumber);
                                       cSystemInfo.AddSystemInfo("    Adapter Name        : " + cPath.AdapterName);
                                       cSystemInfo.AddSystemInfo("    Bus Number          : " + cPath.BusNumber);
                                       cSystemInfo.AddSystemInfo("    Function Number     : " + cPath.FunctionNumber);

                                       // If no performance entry exists for this path, the
                                       // dereferences below throw, and the dialog is not shown.
                                       cPathPerfInfo = m_lcServers[i].GetPerformanceCounterForPath(cLun.InstanceName,
                                                                                                   cPath.PathId);
                                       cSystemInfo.AddSystemInfo("       Number Of Reads     : " + cPathPerfInfo.NumberOfReads);
                                       cSystemInfo.AddSystemInfo("       Number Of Writes    : " + cPathPerfInfo.NumberOfWrites);
                                       cSystemInfo.AddSystemInfo("       Bytes Read          : " + cPathPerfInfo.BytesRead);
                                       cSystemInfo.AddSystemInfo("       Bytes Written       : " + cPathPerfInfo.BytesWritten);
                                       cSystemInfo.AddSystemInfo("       Number Of NonIOs    : " + cPathPerfInfo.NumberOfNonIOs);
                                       cSystemInfo.AddSystemInfo("       Queue Depth         : " + cPathPerfInfo.QueueDepth);
                                       cSystemInfo.AddSystemInfo("       Number Of Retries   : " + cPathPerfInfo.NumberOfRetries);
                                       cSystemInfo.AddSystemInfo("       Number Of Failures  : " + cPathPerfInfo.NumberOfFailures);
                                   }
                               }
                            }

                            cSystemInfo.AddSystemInfo(" ");
                        }

                        cSystemInfo.AddSystemInfo(" ");

                        cSystemInfo.ShowDialog();
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "SystemInfo", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            Cursor = Cursors.Default;

            LogServerTrace(m_szCurrentHost, "SystemInfo", "Exit", "", TRACE);
        }

        /// <summary>
        /// Function to refresh the discovered LUNs and Path information.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // Rediscovers every server from scratch. The tree is cleared, each server's LUNs and
            // paths are deleted and rebuilt in the startup order, and then the first tree node is
            // selected by calling treeView1_AfterSelect directly.
            LogServerTrace(m_szCurrentHost, "Refresh", "Enter", "", TRACE);

            Cursor = Cursors.WaitCursor;

            //Delete the tree nodes, each server's are created again below.
            treeView1.Nodes.Clear();

            for (int dCounter = 0; dCounter < m_lcServers.Count; dCounter++)
            {
                CServer cServer = m_lcServers[dCounter];

                // Deleting first means CreatePathObjects does not update stale paths and
                // CreateLunObjects adds PDOs again, since it skips path ids the server already
                // holds.
                cServer.DeleteLuns();
                cServer.DeletePaths();

                // Same order as at startup: LUNs, DSM data, paths, then the tree.
                CreateLunObjects(ref cServer);
                CreateDsmObjects(ref cServer);
                CreatePathObjects(ref cServer);

                //Create tree nodes
                CreateTreeNodes(cServer.HostName);

            }

            // Nodes[0] needs at least one server; an empty tree throws ArgumentOutOfRangeException
            // here. ModifyMenuItems disables the refresh commands when no server exists. The
            // direct call refills the tabs for the first host without changing the tree's own
            // selection.
            TreeViewEventArgs tEvent = new TreeViewEventArgs(treeView1.Nodes[0]);
            treeView1_AfterSelect(sender, tEvent);

            Cursor = Cursors.Default;

            LogServerTrace(m_szCurrentHost, "Refresh", "Exit", "", TRACE);
        }

        /// <summary>
        /// Event Function to handle dynamic help
        /// </summary>
        private void DynamicHelpButton_Click(object sender, EventArgs e)
        {            
            HelpNavigator hn = HelpNavigator.TableOfContents;
            // Opens the help file named by HelpStrings.HelpFileName at its table of contents.
            Help.ShowHelp(this, HelpStrings.HelpFileName, hn);
        }

        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            //Dont respond to the left click messages.
            if ((e.Button).ToString().Equals("Left"))
            {
                // Left clicks are handled by selection; only other buttons update the current
                // object and show the context menu.
                return;
            }

            // Check if it is a Host,LUN or Path.
            string szName;

            // Clicking empty space shows no menu and changes nothing.
            if (treeView1.GetNodeAt(e.Location) == null)
            {
                return;
            }

            szName = treeView1.GetNodeAt(e.Location).Name;

            // A right-click updates m_szCurrentHost and the LUN or path fields without changing
            // the tree selection. The context menu commands therefore act on the clicked node
            // while the tabs still show the selected one.
            if (szName.StartsWith("Host"))
            {
                toolStripSeparator6.Visible = false;
                ClearPathStatsContextMenuItem.Visible = false;
                ChangeLBPolicyContextMenuItem.Visible = false;
                m_szCurrentHost = treeView1.GetNodeAt(e.Location).Text;
            }
            else if (szName.StartsWith("Lun"))
            {
                toolStripSeparator6.Visible = true;
                ClearPathStatsContextMenuItem.Visible = true;
                ChangeLBPolicyContextMenuItem.Visible = true;
                // The Lun node's Tag is the instance name, and its parent's text is the host name.
                m_szCurrentLun = treeView1.GetNodeAt(e.Location).Tag.ToString();
                m_szCurrentHost = treeView1.GetNodeAt(e.Location).Parent.Text;
            }
            else if (szName.StartsWith("Path"))
            {
                toolStripSeparator6.Visible = false;
                ClearPathStatsContextMenuItem.Visible = false;
                ChangeLBPolicyContextMenuItem.Visible = false;
                m_u64CurrentPath = Convert.ToUInt64(treeView1.GetNodeAt(e.Location).Tag);
                m_szCurrentLun = treeView1.GetNodeAt(e.Location).Parent.Tag.ToString();
                m_szCurrentHost = treeView1.GetNodeAt(e.Location).Parent.Parent.Text;
            }

            contextMenuStrip1.Show();
        }

        /// <summary>
        /// Function to clear the statistics of the LUN.
        /// </summary>
        private void ClearPathStatistics_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, then clears the statistics of the current LUN on the current
            // host. A -1 from ClearStatisticsData is reported and stops the method. The
            // performance list is refilled only when the selected node's Name is exactly "Lun".
            if (DialogResult.Yes == MessageBox.Show("This operation will clear/reset " +
                                                    "the statistics data of all the paths for this LUN.\nDo you want to continue?", 
                                                    HelpStrings.ProductName, MessageBoxButtons.YesNo))
            {
                foreach (CServer cServer in m_lcServers)
                {
                    // Every server with the current host name is cleared; the loop does not stop
                    // at the first.
                    if (cServer.HostName.Equals(m_szCurrentHost))
                    {
                        int dStatus = cServer.ClearStatisticsData(m_szCurrentLun);

                        if (-1 == dStatus)
                        {
                            MessageBox.Show("Failed to clear the statistics data.\nPlease try again.",
                                            HelpStrings.ProductName);
                            return;
                        }
                    }
                }

                //Refresh the performance table library.
                if (treeView1.SelectedNode.Name.Equals("Lun"))
                {
                    FillPerformanceTable(m_szCurrentHost, m_szCurrentLun, 0);
                }

            }
            else
            {
                return;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About box is modal and owns nothing from this form.
            AboutBox cBox = new AboutBox();
            cBox.ShowDialog();
        }

        private void ChangeAdvancedSettings(object sender, EventArgs e)
        {
            // Loads the current host's MPIO counters into the AdvancedSettings dialog together
            // with the refresh rate and the round-robin count. On OK it writes back only the
            // groups the dialog marks as changed.
            LogServerTrace(m_szCurrentHost, "ChangeAdvancedSettings", "Enter", "", TRACE);
            
            try
            {
                AdvancedSettings cSettings = new AdvancedSettings();
                cSettings.Text = "MPIO Counters for \\\\" + m_szCurrentHost;

                foreach (CServer cServer in m_lcServers)
                {
                    if (cServer.HostName.Equals(m_szCurrentHost))
                    {
                        // Counters are read from the host each time the dialog opens; null means
                        // the read failed.
                        CMPIOCounter cCounter = cServer.GetMPIOCounters();

                        if (null == cCounter)
                        {
                            MessageBox.Show("Failed to collect MPIO Counters for \\\\" + m_szCurrentHost, HelpStrings.ProductName);
                            return;
                        }

                        bool bPathVerification = true;

                        // Zero or below means path verification is off; any positive value means
                        // on.
                        if (0 >= cCounter.PathVerifyEnabled)
                        {
                            bPathVerification = false;
                        }

                        UInt32 ui32PathVerificationPeriod = cCounter.PathVerificationPeriod;
                        UInt32 ui32PdoRemovePeriod = cCounter.PDORemovePeriod;
                        UInt32 ui32RetryCount = cCounter.RetryCount;
                        UInt32 ui32RetryInterval = cCounter.RetryInterval;

                        cSettings.InitializeValues(bPathVerification,
                                                   ui32PathVerificationPeriod,
                                                   ui32PdoRemovePeriod,
                                                   ui32RetryCount,
                                                   ui32RetryInterval
                                                   );

                        // The dialog shows the form's refresh rate in seconds and the server's
                        // cached round-robin count.
                        cSettings.RefreshRate.Value = m_uiRefreshRate;
                        cSettings.RoundRobinCount.Value = cServer.RoundRobinBatchCount;

                        //Reset param state
                        cSettings.bMPIOParamChanged = false;
                        // The flags are cleared after the values are loaded, so only changes
                        // recorded after this point lead to the writes below.
                        cSettings.bGeneralParamChanged = false;

                        if (DialogResult.OK == cSettings.ShowDialog())
                        {
                            // Set MPIO Counters
                            if (cSettings.bMPIOParamChanged)
                            {
                                //Get the changed values
                                cSettings.GetValues(ref bPathVerification,
                                                    ref ui32PathVerificationPeriod,
                                                    ref ui32PdoRemovePeriod,
                                                    ref ui32RetryCount,
                                                    ref ui32RetryInterval
                                                    );

                                // The Boolean is stored back as 1 or 0.
                                if (bPathVerification)
                                {
                                    cCounter.PathVerifyEnabled = 1; 
                                }
                                else
                                {
                                    cCounter.PathVerifyEnabled = 0; 
                                }

                                cCounter.PathVerificationPeriod = ui32PathVerificationPeriod; 
                                cCounter.PDORemovePeriod = ui32PdoRemovePeriod;
                                cCounter.RetryCount = ui32RetryCount;
                                cCounter.RetryInterval = ui32RetryInterval;


                                // -1 from SetMPIOCounters is the failure value; any other value is
                                // reported as success.
                                if (-1 == cServer.SetMPIOCounters(cCounter))
                                {
                                    MessageBox.Show("Failed to set MPIO Counters for \\\\" + m_szCurrentHost, HelpStrings.ProductName);
                                }
                                else
                                {
                                    MessageBox.Show("Sucesfully changed MPIO Counters for \\\\" + m_szCurrentHost, HelpStrings.ProductName);
                                }
                            } 


                            // Get general parameters
                            if (cSettings.bGeneralParamChanged)
                            {
                                // A new rate restarts the timer; for example, 10 seconds gives an
                                // interval of 10000 ms.
                                if (m_uiRefreshRate != Convert.ToUInt32(cSettings.RefreshRate.Value))
                                {
                                    m_uiRefreshRate = Convert.ToUInt32(cSettings.RefreshRate.Value);

                                    m_RefreshTimer.Stop();
                                    m_RefreshTimer.Interval = m_uiRefreshRate * 1000;
                                    m_RefreshTimer.Start();
                                }


                                // The round-robin count is written only when it differs from the
                                // cached value; a false return from SetRoundRobinCount is reported
                                // as failure.
                                if (cServer.RoundRobinBatchCount != Convert.ToUInt32(cSettings.RoundRobinCount.Value))
                                {
                                    if (!cServer.SetRoundRobinCount(Convert.ToUInt32(cSettings.RoundRobinCount.Value)))
                                    {
                                        MessageBox.Show("Failed to set the Round Robin I/O Count. " +
                                                        "Please try the operation again after some time."
                                                        , HelpStrings.ProductName);
                                    }
                                }
                               
                            }
                       
                        }
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "ChangeAdvancedSettings", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "ChangeAdvancedSettings", "Exit", "", TRACE);
        }

        private void autoLoadBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles auto load balance on the current host, the new value being the opposite of
            // the menu's check mark. After SetAutoLoadBalance returns 0, the setting is read again
            // and counts as changed only if it differs from the value read before the call; only
            // then are the check mark and the cached flag flipped.
            string szStr;
            bool bFlag;

            if (autoLoadBalanceToolStripMenuItem.Checked)
            {
                szStr = "disable";
                bFlag = false;
            }
            else
            {
                szStr = "enable";
                bFlag = true;
            }

            if (DialogResult.Yes == MessageBox.Show("This operation will " + szStr + " Auto Load Balance Policy on " + m_szCurrentHost + ".\nDo you want to continue?", HelpStrings.ProductName, MessageBoxButtons.YesNo))
            {
                foreach (CServer cServer in m_lcServers)
                {
                    if (cServer.HostName.Equals(m_szCurrentHost))
                    {
                        bool bStatus = cServer.GetAutoLoadBalancePolicy();

                        // 0 is the value this code treats as the call having gone through;
                        // anything else is reported as failure.
                        if (cServer.SetAutoLoadBalance(bFlag) == 0)
                        {
                            // Rereading catches a call that returned 0 without changing the
                            // setting.
                            if (bStatus == cServer.GetAutoLoadBalancePolicy())
                            {
                                MessageBox.Show("Failed to " + szStr +  " Auto Load Balance Policy on " + m_szCurrentHost, 
                                                HelpStrings.ProductName);
                                return;
                            }
                            else
                            {
                                // The check mark and the cached flag flip together, so the fill
                                // methods later show the same state.
                                autoLoadBalanceToolStripMenuItem.Checked = !(autoLoadBalanceToolStripMenuItem.Checked);
                                cServer.AutoLoadBalance = !(bStatus);

                                if (autoLoadBalanceToolStripMenuItem.Checked)
                                {
                                    MessageBox.Show("Successfully enabled Auto Load Balance Policy on " + m_szCurrentHost,
                                                    HelpStrings.ProductName);
                                }
                                else
                                {
                                    MessageBox.Show("Successfully disabled Auto Load Balance Policy on " + m_szCurrentHost,
                                                    HelpStrings.ProductName);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Failed to " + szStr + " Auto Load Balance Policy on " + m_szCurrentHost,
                                            HelpStrings.ProductName);
                        }
                    }
                }


            }
            else
            {
                return;
            }        
        }

        /// <summary>
        /// Column sorting class for list view item.
        /// </summary>
        public class ListViewItemTextComparer : IComparer
        {
            /// <summary>
            /// Column index into SubItems; it is 0 when the comparer is built without an argument.
            /// </summary>
            private int col;

            public ListViewItemTextComparer()
            {
                col = 0;
            }
           
            public ListViewItemTextComparer(int column)
            {
                col = column;
            }
            
            public int Compare(object x, object y)
            {
                // Culture-aware text comparison of the cells, so numbers shown as text sort
                // character by character: "10" comes before "9".
                return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);   
            }
        }

        /// <summary>
        /// Column sorting class for list view item.
        /// </summary>
        public class ListViewItemTagComparer : IComparer
        {
            private int col;

            public ListViewItemTagComparer()
            {
                col = 0;
            }

            public ListViewItemTagComparer(int column)
            {
                col = column;
            }

            public int Compare(object x, object y)
            {
                // The column's Tags must be boxed UInt64. Any other type throws
                // InvalidCastException during Sort, and a null Tag throws NullReferenceException.
                if ((UInt64)((ListViewItem)x).SubItems[col].Tag <
                    (UInt64)((ListViewItem)y).SubItems[col].Tag)
                {
                    return -1;
                }
                else if ((UInt64)((ListViewItem)x).SubItems[col].Tag >
                         (UInt64)((ListViewItem)y).SubItems[col].Tag)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        private void EventsListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Ascending sort is done by default on the TIME column.
            if (1 == e.Column)
            {
                // Column 1 is Time, whose cells carry the raw tick Tag, so it sorts by time; other
                // columns sort by their text. The sorter stays assigned to the list afterwards.
                EventsListView.ListViewItemSorter = new ListViewItemTagComparer(e.Column);
                EventsListView.Sort();
            }
            else
            {
                EventsListView.ListViewItemSorter = new ListViewItemTextComparer(e.Column);
                EventsListView.Sort();
            }
        }

        private void ClearEventsContextMenu_Click(object sender, EventArgs e)
        {
            // After confirmation, clears the current host's stored events and the list, then
            // deletes the events log file in the install folder. With an empty list there is no
            // prompt and the file is deleted at once; answering No keeps both.
            LogServerTrace(m_szCurrentHost, "ClearEvents", "Enter", "", TRACE);
            try
            {

                if (EventsListView.Items.Count != 0)
                {
                    DialogResult result = MessageBox.Show("This will clear all the events.\nAre you sure?", 
                                                            HelpStrings.ProductName,
                                                            MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        foreach (CServer cServer in m_lcServers)
                        {
                            if (cServer.HostName.Equals(m_szCurrentHost))
                            {
                                // Only the first server with the current host name has its stored
                                // events cleared.
                                EventsListView.Items.Clear();
                                cServer.ServerEvents.Clear();
                                break;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                {
                    // Only the install-folder file is removed; a log in the current directory,
                    // which FillEvents also reads, is left.
                    string szTmpFolderName = GetInstallFolderPath();

                    if ("" != szTmpFolderName &&
                        System.IO.File.Exists(szTmpFolderName + "\\" + HelpStrings.EventsLogFileName))
                     {
                         System.IO.File.Delete(szTmpFolderName + "\\" + HelpStrings.EventsLogFileName);
                     }
                }

            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "ClearEvents", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "ClearEvents", "Exit", "", TRACE);
        }

        private void SaveEventsContextMenu_Click(object sender, EventArgs e)
        {
            LogServerTrace(m_szCurrentHost, "SaveEvents", "Enter", "", TRACE);

            // Writes the listed events as text, one line per row with each cell followed by a
            // space. With an empty list nothing happens.
            if (EventsListView.Items.Count != 0)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                // FilterIndex is 1-based, so 2 selects All files.
                dlg.FilterIndex = 2;
                dlg.RestoreDirectory = true;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    //Save the events to file.
                    try
                    {
                        // CreateText overwrites an existing file of the chosen name.
                        System.IO.StreamWriter streamEventsLog = System.IO.File.CreateText(dlg.FileName);

                        foreach (ListViewItem item in EventsListView.Items)
                        {
                            foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                            {
                                streamEventsLog.Write(subItem.Text + " ");
                            }

                            streamEventsLog.WriteLine();
                        }

                        // Close the stream.
                        streamEventsLog.Close();

                        MessageBox.Show("Successfully saved the events in " + dlg.FileName + ".",
                                        HelpStrings.ProductName);
                    }
                    catch (Exception exc)
                    {
                        LogServerTrace(m_szCurrentHost, "SaveEvents", exc.Message, exc.ToString(), ERROR);
                        LogException(exc);
                    }
                }
            }

            LogServerTrace(m_szCurrentHost, "SaveEvents", "Exit", "", TRACE);
        }

        private void RefreshEventsContextMenu_Click(object sender, EventArgs e)
        {
            // Reloads the list from the server's stored events, but only when the list is not
            // already empty.
            if (EventsListView.Items.Count != 0)
            {
                foreach (CServer cServer in m_lcServers)
                {
                    if (cServer.HostName.Equals(m_szCurrentHost))
                    {
                        // FillEventsList also clears the list itself before refilling it.
                        EventsListView.Items.Clear();
                        FillEventsList(cServer);
                        break;
                    }
                }
            }
        }

        private void EventsListView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only non-left clicks open the menu; Save and Clear are enabled only while there are
            // events.
            if ((e.Button).ToString().Equals("Left"))
            {
                return;
            }

            //Hanlde the Enable and Disable of manu items.
            if (EventsListView.Items.Count > 0)
            {
                SaveEventsContextMenu.Enabled = true;
                ClearEventsContextMenu.Enabled = true;
            }
            else
            {
                SaveEventsContextMenu.Enabled = false;
                ClearEventsContextMenu.Enabled = false;
            }

            EventContextMenu.Show();
        }

        private void PerfactPathView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops each server's event watcher between deleting its paths and its LUNs, then
            // empties the server list and stops the timer.
            LogServerTrace(m_szCurrentHost, "FormClosed", "Enter", "", TRACE);
            try
            {
                foreach ( CServer cServer in m_lcServers )
                {
                    cServer.DeletePaths();
                    cServer.EventWatcher.Stop();
                    cServer.DeleteLuns();
                }

                m_lcServers.Clear();

                // The timer is stopped after the servers are gone; a callback that runs after this
                // point finds an empty list and fills nothing.
                m_RefreshTimer.Stop();
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "FormClosed", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

            LogServerTrace(m_szCurrentHost, "FormClosed", "Exit", "", TRACE);
        }



        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same clean-up as FormClosed and then closes the form.
            LogServerTrace(m_szCurrentHost, "ExitClick", "Enter", "", TRACE);
            try
            {
                foreach (CServer cServer in m_lcServers)
                {
                    cServer.DeletePaths();
                    cServer.EventWatcher.Stop();
                    cServer.DeleteLuns();
                }

                m_lcServers.Clear();
                m_RefreshTimer.Stop();
                // Close raises FormClosed, whose handler then runs its clean-up loop on the now
                // empty list, so only the timer stop repeats.
                this.Close();
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "ExitClick", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }  

            LogServerTrace(m_szCurrentHost, "ExitClick", "Exit", "", TRACE);
        }


        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // For host rows, columns 0 and 1 sort by the UInt64 tags (LUN number, byte size), so
            // sizes in different units order correctly, for example 900 MB before 2 GB. The policy
            // column, and every column in the LUN and path views, sort as text. The sorter is
            // removed after each sort, so later fills keep their insertion order.
            try
            {
                // For a host...state sorting is not required.
                if (ObjectSelected.Host == currentSelection)
                {
                    //LUN ID, Device Size, Caption
                    //State
                    if (e.Column == 0 || e.Column == 1)
                    {
                        listView1.ListViewItemSorter = new ListViewItemTagComparer(e.Column);
                        listView1.Sort();
                        listView1.ListViewItemSorter = null;
                    }
                    else
                    {
                        listView1.ListViewItemSorter = new ListViewItemTextComparer(e.Column);
                        listView1.Sort();
                        listView1.ListViewItemSorter = null;
                    }
                }
                else
                {
                    listView1.ListViewItemSorter = new ListViewItemTextComparer(e.Column);
                    listView1.Sort();
                    listView1.ListViewItemSorter = null;
                }
            }
            catch (Exception exc)
            {
                LogServerTrace(m_szCurrentHost, "Sorting List", exc.Message, exc.ToString(), ERROR);
                LogException(exc);
            }

        }

        #endregion
    }
}
