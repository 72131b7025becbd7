namespace PPView
{
    partial class PerfactPathView
    {
        private const int ERROR = 1;

        private const int WARNING = 2;

        private const int INFORMATION = 3;

        private const int TRACE = 4;

        #region Private Member Variables
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Used to store the tree images.
        /// </summary>
        private System.Windows.Forms.ImageList ImageList16x16;

        /// <summary>
        /// Used to logically divide the GUI window.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip1;

        /// <summary>
        /// Used to display another part of the status strip for displaying text.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        /// <summary>
        /// Used to provide toolbar for the menu items.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;

        /// <summary>
        /// Toolbar button to initiate connection to a new server.
        /// </summary>
        private System.Windows.Forms.ToolStripButton ConnectButton;

        /// <summary>
        /// Toolbar button to show system information.
        /// </summary>
        private System.Windows.Forms.ToolStripButton SysInfoButton;

        /// <summary>
        /// Logically separates other menu items.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// Toolbar button to refresh the view on the screen.
        /// </summary>
        private System.Windows.Forms.ToolStripButton RefreshButton;

        /// <summary>
        /// Logically separates other menu items.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Toolbar item button to display help.
        /// </summary>
        private System.Windows.Forms.ToolStripButton DynamicHelpButton;

        private System.Windows.Forms.ToolStripButton ChangeLBPolicyButton;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        private System.Windows.Forms.ToolStripMenuItem SysInfoContextMenuItem;

        private System.Windows.Forms.ToolStripMenuItem RefreshContextMenuItem;

        private System.Windows.Forms.ToolStripMenuItem AdvancedSettingsContextMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

        private System.Windows.Forms.ToolStripMenuItem ClearPathStatsContextMenuItem;

        private System.Windows.Forms.ToolStripMenuItem ChangeLBPolicyContextMenuItem;

        /// <summary>
        /// Top level menu item
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;

        /// <summary>
        /// Menu item's top level object.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;

        /// <summary>
        /// Menu item to connect a new server.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem connectToServerToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem systemInformationToolStripMenuItem;

        /// <summary>
        /// Logically divide menu items.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        
        /// <summary>
        /// Menu item to close the application.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem operationsToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem AdnacedSettingsToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        private System.Windows.Forms.ToolStripMenuItem clearPathStatisticsToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem changeLoadBalancePolicyToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem dynamicHelpToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem autoLoadBalanceToolStripMenuItem;
        
        private System.Windows.Forms.SplitContainer splitContainer1;

        private System.Windows.Forms.TreeView treeView1;

        private System.Windows.Forms.TabControl tabControl1;

        private System.Windows.Forms.TabPage PropertyTab;

        private System.Windows.Forms.SplitContainer splitContainer2;

        private System.Windows.Forms.TextBox PropertiesTextBox;

        private System.Windows.Forms.PictureBox CaptionPictureBox;

        private System.Windows.Forms.ListView listView1;
        
        private System.Windows.Forms.TabPage PerformanceTab;

        private System.Windows.Forms.ListView PerformanceListView;

        private System.Windows.Forms.ColumnHeader columnHeader1;

        private System.Windows.Forms.ColumnHeader columnHeader2;

        private System.Windows.Forms.ColumnHeader columnHeader3;

        private System.Windows.Forms.ColumnHeader columnHeader4;

        private System.Windows.Forms.ColumnHeader columnHeader5;

        private System.Windows.Forms.ColumnHeader columnHeader6;

        private System.Windows.Forms.ColumnHeader columnHeader7;

        private System.Windows.Forms.ColumnHeader columnHeader8;

        private System.Windows.Forms.ColumnHeader columnHeader9;

        private System.Windows.Forms.TabPage EventsTab;

        private System.Windows.Forms.ListView EventsListView;

        private System.Windows.Forms.ColumnHeader TimeColumn;

        private System.Windows.Forms.ColumnHeader ServerColumn;

        private System.Windows.Forms.ColumnHeader MessageColumn;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.ToolStripButton AdvancedSettingsButton;

        private System.Windows.Forms.ToolStripMenuItem ConnectContextMenuItem;

        private System.Windows.Forms.ToolStripStatusLabel StatusText;

        private System.Windows.Forms.NotifyIcon notifyIcon1;

        private System.Windows.Forms.ColumnHeader TypeColumn;

        private System.Windows.Forms.ContextMenuStrip EventContextMenu;

        private System.Windows.Forms.ToolStripMenuItem ClearEventsContextMenu;

        private System.Windows.Forms.ToolStripMenuItem SaveEventsContextMenu;

        private System.Windows.Forms.ToolStripMenuItem RefreshEventsContextMenu;

        private System.Windows.Forms.ColumnHeader columnHeader10;

        private System.Windows.Forms.ImageList ImageList32x32;

        private System.Windows.Forms.ImageList SeverityImageList;

        //Delegate for Refreshing the GUI
        private RefreshDelegate m_RefreshDelegate = null;
        
        //Local Trace Object.
        private CTraceListner m_Trace = null;
        
        //IP Adresses of the server s running on the host machine.
        private System.Net.IPAddress[] m_IPAddr = null;

        //To store the Name of the selected Tree Node( the Host Machine  )
        public string m_szCurrentHost;

        //To store the Instance Name of the selected Tree Node( the LUN
        //Instance Name )
        public string m_szCurrentLun;

        //To store the Path ID of the selected Tree Node
        public ulong m_u64CurrentPath;

        //Type of the object currently shown in the properties list.
        private ObjectSelected currentSelection;

        #endregion

        public enum ObjectSelected
        {
            None, Host, Lun, Path
        };

        public delegate void RefreshDelegate();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerfactPathView));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ConnectContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SysInfoContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AdvancedSettingsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ChangeLBPolicyContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearPathStatsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageList16x16 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ConnectButton = new System.Windows.Forms.ToolStripButton();
            this.SysInfoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.RefreshButton = new System.Windows.Forms.ToolStripButton();
            this.AdvancedSettingsButton = new System.Windows.Forms.ToolStripButton();
            this.ChangeLBPolicyButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.DynamicHelpButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AdnacedSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoLoadBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.changeLoadBalancePolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearPathStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dynamicHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PropertyTab = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.PropertiesTextBox = new System.Windows.Forms.TextBox();
            this.CaptionPictureBox = new System.Windows.Forms.PictureBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.PerformanceTab = new System.Windows.Forms.TabPage();
            this.PerformanceListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.EventsTab = new System.Windows.Forms.TabPage();
            this.EventsListView = new System.Windows.Forms.ListView();
            this.TypeColumn = new System.Windows.Forms.ColumnHeader();
            this.TimeColumn = new System.Windows.Forms.ColumnHeader();
            this.ServerColumn = new System.Windows.Forms.ColumnHeader();
            this.MessageColumn = new System.Windows.Forms.ColumnHeader();
            this.EventContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ClearEventsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveEventsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshEventsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SeverityImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.ImageList32x32 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.PropertyTab.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CaptionPictureBox)).BeginInit();
            this.PerformanceTab.SuspendLayout();
            this.EventsTab.SuspendLayout();
            this.EventContextMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectContextMenuItem,
            this.SysInfoContextMenuItem,
            this.RefreshContextMenuItem,
            this.AdvancedSettingsContextMenuItem,
            this.toolStripSeparator6,
            this.ChangeLBPolicyContextMenuItem,
            this.ClearPathStatsContextMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(219, 142);
            // 
            // ConnectContextMenuItem
            // 
            this.ConnectContextMenuItem.Image = global::PPView.Properties.Resources.remote;
            this.ConnectContextMenuItem.Name = "ConnectContextMenuItem";
            this.ConnectContextMenuItem.Size = new System.Drawing.Size(218, 22);
            this.ConnectContextMenuItem.Text = "&Connect to Server";
            this.ConnectContextMenuItem.Visible = false;
            this.ConnectContextMenuItem.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // SysInfoContextMenuItem
            // 
            this.SysInfoContextMenuItem.Image = global::PPView.Properties.Resources.sysinfo1;
            this.SysInfoContextMenuItem.Name = "SysInfoContextMenuItem";
            this.SysInfoContextMenuItem.Size = new System.Drawing.Size(218, 22);
            this.SysInfoContextMenuItem.Text = "&System Information";
            this.SysInfoContextMenuItem.Click += new System.EventHandler(this.SysInfoButton_Click);
            // 
            // RefreshContextMenuItem
            // 
            this.RefreshContextMenuItem.Image = global::PPView.Properties.Resources.refresh1;
            this.RefreshContextMenuItem.Name = "RefreshContextMenuItem";
            this.RefreshContextMenuItem.Size = new System.Drawing.Size(218, 22);
            this.RefreshContextMenuItem.Text = "&Refresh";
            this.RefreshContextMenuItem.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // AdvancedSettingsContextMenuItem
            // 
            this.AdvancedSettingsContextMenuItem.Image = global::PPView.Properties.Resources.counter;
            this.AdvancedSettingsContextMenuItem.Name = "AdvancedSettingsContextMenuItem";
            this.AdvancedSettingsContextMenuItem.Size = new System.Drawing.Size(218, 22);
            this.AdvancedSettingsContextMenuItem.Text = "&Advanced Settings";
            this.AdvancedSettingsContextMenuItem.Click += new System.EventHandler(this.ChangeAdvancedSettings);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(215, 6);
            this.toolStripSeparator6.Visible = false;
            // 
            // ChangeLBPolicyContextMenuItem
            // 
            this.ChangeLBPolicyContextMenuItem.Image = global::PPView.Properties.Resources.lbpolicy;
            this.ChangeLBPolicyContextMenuItem.Name = "ChangeLBPolicyContextMenuItem";
            this.ChangeLBPolicyContextMenuItem.Size = new System.Drawing.Size(218, 22);
            this.ChangeLBPolicyContextMenuItem.Text = "Change Load &Balance Policy";
            this.ChangeLBPolicyContextMenuItem.Visible = false;
            this.ChangeLBPolicyContextMenuItem.Click += new System.EventHandler(this.ChangeLBPolicyButton_Click);
            // 
            // ClearPathStatsContextMenuItem
            // 
            this.ClearPathStatsContextMenuItem.Name = "ClearPathStatsContextMenuItem";
            this.ClearPathStatsContextMenuItem.Size = new System.Drawing.Size(218, 22);
            this.ClearPathStatsContextMenuItem.Text = "Clear &Path Statistics";
            this.ClearPathStatsContextMenuItem.Visible = false;
            this.ClearPathStatsContextMenuItem.Click += new System.EventHandler(this.ClearPathStatistics_Click);
            // 
            // ImageList16x16
            // 
            this.ImageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList16x16.ImageStream")));
            this.ImageList16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList16x16.Images.SetKeyName(0, "server.ico");
            this.ImageList16x16.Images.SetKeyName(1, "remote.ico");
            this.ImageList16x16.Images.SetKeyName(2, "lun.ico");
            this.ImageList16x16.Images.SetKeyName(3, "path.ico");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.StatusText});
            this.statusStrip1.Location = new System.Drawing.Point(0, 551);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(791, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(778, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // StatusText
            // 
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectButton,
            this.SysInfoButton,
            this.toolStripSeparator2,
            this.RefreshButton,
            this.AdvancedSettingsButton,
            this.ChangeLBPolicyButton,
            this.toolStripSeparator3,
            this.DynamicHelpButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(791, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ConnectButton
            // 
            this.ConnectButton.BackColor = System.Drawing.Color.Transparent;
            this.ConnectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ConnectButton.Image = global::PPView.Properties.Resources.remote;
            this.ConnectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(23, 22);
            this.ConnectButton.Text = "ConnectButton";
            this.ConnectButton.ToolTipText = "Connect New Server";
            this.ConnectButton.Visible = false;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // SysInfoButton
            // 
            this.SysInfoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SysInfoButton.Image = global::PPView.Properties.Resources.sysinfo1;
            this.SysInfoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SysInfoButton.Name = "SysInfoButton";
            this.SysInfoButton.Size = new System.Drawing.Size(23, 22);
            this.SysInfoButton.Text = "SysInfoButton";
            this.SysInfoButton.ToolTipText = "System Information";
            this.SysInfoButton.Click += new System.EventHandler(this.SysInfoButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // RefreshButton
            // 
            this.RefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RefreshButton.Image = global::PPView.Properties.Resources.refresh1;
            this.RefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(23, 22);
            this.RefreshButton.Text = "RefreshButton";
            this.RefreshButton.ToolTipText = "Refresh";
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // AdvancedSettingsButton
            // 
            this.AdvancedSettingsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AdvancedSettingsButton.Image = global::PPView.Properties.Resources.counter;
            this.AdvancedSettingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AdvancedSettingsButton.Name = "AdvancedSettingsButton";
            this.AdvancedSettingsButton.Size = new System.Drawing.Size(23, 22);
            this.AdvancedSettingsButton.Text = "Advanced Settings";
            this.AdvancedSettingsButton.ToolTipText = "Advanced Settings";
            this.AdvancedSettingsButton.Click += new System.EventHandler(this.ChangeAdvancedSettings);
            // 
            // ChangeLBPolicyButton
            // 
            this.ChangeLBPolicyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ChangeLBPolicyButton.Image = global::PPView.Properties.Resources.lbpolicy;
            this.ChangeLBPolicyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChangeLBPolicyButton.Name = "ChangeLBPolicyButton";
            this.ChangeLBPolicyButton.Size = new System.Drawing.Size(23, 22);
            this.ChangeLBPolicyButton.Text = "ChangeLBPolicyButton";
            this.ChangeLBPolicyButton.ToolTipText = "Change Load Balance Policy";
            this.ChangeLBPolicyButton.Click += new System.EventHandler(this.ChangeLBPolicyButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // DynamicHelpButton
            // 
            this.DynamicHelpButton.BackColor = System.Drawing.Color.Transparent;
            this.DynamicHelpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DynamicHelpButton.Image = global::PPView.Properties.Resources.help1;
            this.DynamicHelpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DynamicHelpButton.Name = "DynamicHelpButton";
            this.DynamicHelpButton.Size = new System.Drawing.Size(23, 22);
            this.DynamicHelpButton.Text = "DynamicHelpButton";
            this.DynamicHelpButton.ToolTipText = "Help";
            this.DynamicHelpButton.Click += new System.EventHandler(this.DynamicHelpButton_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemToolStripMenuItem,
            this.operationsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(791, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToServerToolStripMenuItem,
            this.systemInformationToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.systemToolStripMenuItem.Text = "&System";
            // 
            // connectToServerToolStripMenuItem
            // 
            this.connectToServerToolStripMenuItem.Image = global::PPView.Properties.Resources.remote;
            this.connectToServerToolStripMenuItem.Name = "connectToServerToolStripMenuItem";
            this.connectToServerToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.connectToServerToolStripMenuItem.Text = "&Connect to Server";
            this.connectToServerToolStripMenuItem.Visible = true;
            this.connectToServerToolStripMenuItem.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // systemInformationToolStripMenuItem
            // 
            this.systemInformationToolStripMenuItem.Image = global::PPView.Properties.Resources.sysinfo1;
            this.systemInformationToolStripMenuItem.Name = "systemInformationToolStripMenuItem";
            this.systemInformationToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.systemInformationToolStripMenuItem.Text = "&System Information";
            this.systemInformationToolStripMenuItem.Click += new System.EventHandler(this.SysInfoButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // operationsToolStripMenuItem
            // 
            this.operationsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.operationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.AdnacedSettingsToolStripMenuItem,
            this.autoLoadBalanceToolStripMenuItem,
            this.toolStripSeparator4,
            this.changeLoadBalancePolicyToolStripMenuItem,
            this.clearPathStatisticsToolStripMenuItem});
            this.operationsToolStripMenuItem.Name = "operationsToolStripMenuItem";
            this.operationsToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.operationsToolStripMenuItem.Text = "&Operations";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = global::PPView.Properties.Resources.refresh1;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.refreshToolStripMenuItem.Text = "&Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // AdnacedSettingsToolStripMenuItem
            // 
            this.AdnacedSettingsToolStripMenuItem.Image = global::PPView.Properties.Resources.counter;
            this.AdnacedSettingsToolStripMenuItem.Name = "AdnacedSettingsToolStripMenuItem";
            this.AdnacedSettingsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.AdnacedSettingsToolStripMenuItem.Text = "&Advanced Settings";
            this.AdnacedSettingsToolStripMenuItem.Click += new System.EventHandler(this.ChangeAdvancedSettings);
            // 
            // autoLoadBalanceToolStripMenuItem
            // 
            this.autoLoadBalanceToolStripMenuItem.Name = "autoLoadBalanceToolStripMenuItem";
            this.autoLoadBalanceToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.autoLoadBalanceToolStripMenuItem.Text = "Auto &Load Balance";
            this.autoLoadBalanceToolStripMenuItem.Click += new System.EventHandler(this.autoLoadBalanceToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(215, 6);
            // 
            // changeLoadBalancePolicyToolStripMenuItem
            // 
            this.changeLoadBalancePolicyToolStripMenuItem.Image = global::PPView.Properties.Resources.lbpolicy;
            this.changeLoadBalancePolicyToolStripMenuItem.Name = "changeLoadBalancePolicyToolStripMenuItem";
            this.changeLoadBalancePolicyToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.changeLoadBalancePolicyToolStripMenuItem.Text = "Change Load &Balance Policy";
            this.changeLoadBalancePolicyToolStripMenuItem.Click += new System.EventHandler(this.ChangeLBPolicyButton_Click);
            // 
            // clearPathStatisticsToolStripMenuItem
            // 
            this.clearPathStatisticsToolStripMenuItem.Name = "clearPathStatisticsToolStripMenuItem";
            this.clearPathStatisticsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.clearPathStatisticsToolStripMenuItem.Text = "Clear &Path Statistics";
            this.clearPathStatisticsToolStripMenuItem.Click += new System.EventHandler(this.ClearPathStatistics_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dynamicHelpToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // dynamicHelpToolStripMenuItem
            // 
            this.dynamicHelpToolStripMenuItem.Image = global::PPView.Properties.Resources.help1;
            this.dynamicHelpToolStripMenuItem.Name = "dynamicHelpToolStripMenuItem";
            this.dynamicHelpToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.dynamicHelpToolStripMenuItem.Text = "Dynamic &Help";
            this.dynamicHelpToolStripMenuItem.Click += new System.EventHandler(this.DynamicHelpButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(146, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 10);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(791, 494);
            this.splitContainer1.SplitterDistance = 293;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.ImageList16x16;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(287, 490);
            this.treeView1.TabIndex = 0;
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.PropertyTab);
            this.tabControl1.Controls.Add(this.PerformanceTab);
            this.tabControl1.Controls.Add(this.EventsTab);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(488, 491);
            this.tabControl1.TabIndex = 0;
            // 
            // PropertyTab
            // 
            this.PropertyTab.Controls.Add(this.splitContainer2);
            this.PropertyTab.Location = new System.Drawing.Point(4, 22);
            this.PropertyTab.Name = "PropertyTab";
            this.PropertyTab.Padding = new System.Windows.Forms.Padding(3);
            this.PropertyTab.Size = new System.Drawing.Size(480, 465);
            this.PropertyTab.TabIndex = 0;
            this.PropertyTab.Text = "Properties";
            this.PropertyTab.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(3, 2);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.PropertiesTextBox);
            this.splitContainer2.Panel1.Controls.Add(this.CaptionPictureBox);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.listView1);
            this.splitContainer2.Size = new System.Drawing.Size(478, 467);
            this.splitContainer2.SplitterDistance = 194;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 2;
            // 
            // PropertiesTextBox
            // 
            this.PropertiesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PropertiesTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.PropertiesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PropertiesTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.PropertiesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PropertiesTextBox.Location = new System.Drawing.Point(60, 29);
            this.PropertiesTextBox.Multiline = true;
            this.PropertiesTextBox.Name = "PropertiesTextBox";
            this.PropertiesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.PropertiesTextBox.Size = new System.Drawing.Size(411, 162);
            this.PropertiesTextBox.TabIndex = 1;
            this.PropertiesTextBox.TabStop = false;
            this.PropertiesTextBox.WordWrap = false;
            // 
            // CaptionPictureBox
            // 
            this.CaptionPictureBox.ErrorImage = null;
            this.CaptionPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CaptionPictureBox.Image")));
            this.CaptionPictureBox.InitialImage = null;
            this.CaptionPictureBox.Location = new System.Drawing.Point(22, 19);
            this.CaptionPictureBox.Name = "CaptionPictureBox";
            this.CaptionPictureBox.Size = new System.Drawing.Size(32, 32);
            this.CaptionPictureBox.TabIndex = 0;
            this.CaptionPictureBox.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Location = new System.Drawing.Point(0, 2);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(477, 262);
            this.listView1.SmallImageList = this.ImageList16x16;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // PerformanceTab
            // 
            this.PerformanceTab.Controls.Add(this.PerformanceListView);
            this.PerformanceTab.Location = new System.Drawing.Point(4, 22);
            this.PerformanceTab.Name = "PerformanceTab";
            this.PerformanceTab.Padding = new System.Windows.Forms.Padding(3);
            this.PerformanceTab.Size = new System.Drawing.Size(480, 465);
            this.PerformanceTab.TabIndex = 1;
            this.PerformanceTab.Text = "Performance";
            this.PerformanceTab.UseVisualStyleBackColor = true;
            // 
            // PerformanceListView
            // 
            this.PerformanceListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PerformanceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader10,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.PerformanceListView.Location = new System.Drawing.Point(0, 0);
            this.PerformanceListView.Name = "PerformanceListView";
            this.PerformanceListView.Size = new System.Drawing.Size(480, 465);
            this.PerformanceListView.SmallImageList = this.ImageList16x16;
            this.PerformanceListView.TabIndex = 0;
            this.PerformanceListView.UseCompatibleStateImageBehavior = false;
            this.PerformanceListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Path ID";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "State";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Read Requests";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Write Requests";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Bytes Read";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Bytes Written";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Non-IO Requests";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Queue Depth";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Retries Count";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Failure Count";
            this.columnHeader9.Width = 80;
            // 
            // EventsTab
            // 
            this.EventsTab.Controls.Add(this.EventsListView);
            this.EventsTab.Location = new System.Drawing.Point(4, 22);
            this.EventsTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.EventsTab.Name = "EventsTab";
            this.EventsTab.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.EventsTab.Size = new System.Drawing.Size(480, 465);
            this.EventsTab.TabIndex = 3;
            this.EventsTab.Text = "Events";
            this.EventsTab.UseVisualStyleBackColor = true;
            // 
            // EventsListView
            // 
            this.EventsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EventsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TypeColumn,
            this.TimeColumn,
            this.ServerColumn,
            this.MessageColumn});
            this.EventsListView.ContextMenuStrip = this.EventContextMenu;
            this.EventsListView.Location = new System.Drawing.Point(0, 0);
            this.EventsListView.Name = "EventsListView";
            this.EventsListView.Size = new System.Drawing.Size(480, 465);
            this.EventsListView.SmallImageList = this.SeverityImageList;
            this.EventsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.EventsListView.TabIndex = 0;
            this.EventsListView.UseCompatibleStateImageBehavior = false;
            this.EventsListView.View = System.Windows.Forms.View.Details;
            this.EventsListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EventsListView_MouseClick);
            this.EventsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.EventsListView_ColumnClick);
            // 
            // TypeColumn
            // 
            this.TypeColumn.Text = "Type";
            // 
            // TimeColumn
            // 
            this.TimeColumn.Text = "Time";
            // 
            // ServerColumn
            // 
            this.ServerColumn.Text = "Server";
            // 
            // MessageColumn
            // 
            this.MessageColumn.Text = "Message";
            this.MessageColumn.Width = 300;
            // 
            // EventContextMenu
            // 
            this.EventContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClearEventsContextMenu,
            this.SaveEventsContextMenu,
            this.RefreshEventsContextMenu});
            this.EventContextMenu.Name = "EventContextMenu";
            this.EventContextMenu.Size = new System.Drawing.Size(160, 70);
            // 
            // ClearEventsContextMenu
            // 
            this.ClearEventsContextMenu.Name = "ClearEventsContextMenu";
            this.ClearEventsContextMenu.Size = new System.Drawing.Size(159, 22);
            this.ClearEventsContextMenu.Text = "&Clear Events";
            this.ClearEventsContextMenu.Click += new System.EventHandler(this.ClearEventsContextMenu_Click);
            // 
            // SaveEventsContextMenu
            // 
            this.SaveEventsContextMenu.Name = "SaveEventsContextMenu";
            this.SaveEventsContextMenu.Size = new System.Drawing.Size(159, 22);
            this.SaveEventsContextMenu.Text = "&Save Events";
            this.SaveEventsContextMenu.Click += new System.EventHandler(this.SaveEventsContextMenu_Click);
            // 
            // RefreshEventsContextMenu
            // 
            this.RefreshEventsContextMenu.Name = "RefreshEventsContextMenu";
            this.RefreshEventsContextMenu.Size = new System.Drawing.Size(159, 22);
            this.RefreshEventsContextMenu.Text = "&Refresh Events";
            this.RefreshEventsContextMenu.Click += new System.EventHandler(this.RefreshEventsContextMenu_Click);
            // 
            // SeverityImageList
            // 
            this.SeverityImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SeverityImageList.ImageStream")));
            this.SeverityImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.SeverityImageList.Images.SetKeyName(0, "error-icon.png");
            this.SeverityImageList.Images.SetKeyName(1, "warning-icon.png");
            this.SeverityImageList.Images.SetKeyName(2, "info-icon.ico");
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Location = new System.Drawing.Point(0, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(791, 503);
            this.panel1.TabIndex = 0;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // ImageList32x32
            // 
            this.ImageList32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList32x32.ImageStream")));
            this.ImageList32x32.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList32x32.Images.SetKeyName(0, "server.png");
            this.ImageList32x32.Images.SetKeyName(1, "lun.png");
            this.ImageList32x32.Images.SetKeyName(2, "path.png");
            // 
            // PerfactPathView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "PerfactPathView";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PerfactPathView_FormClosed);
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.PropertyTab.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CaptionPictureBox)).EndInit();
            this.PerformanceTab.ResumeLayout(false);
            this.EventsTab.ResumeLayout(false);
            this.EventContextMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
