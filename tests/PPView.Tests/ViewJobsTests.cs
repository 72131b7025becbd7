/*
 * Drives the viewer window end to end, one test per job. Each test prepares the host with
 * Host.Setup and sometimes edits a repository file, a registry value or the events log. It then
 * acts through menu clicks, node selections and dialog answers and checks the tree, list views,
 * text boxes, registry and files. Answers for the dialogs a menu click opens are passed to
 * Ui.Answer before that click. Most tests run inside Ui.With, while the exit and trace tests call
 * Ui.Start and then Dispose or Ui.Exit themselves.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PPView.Tests
{
    /// <summary>
    /// The viewer's jobs, one test each, through the window as the program joins its parts.
    /// </summary>
    public class ViewJobsTests
    {
        /// <summary>
        /// Name of the first LUN under the local host, shared by the start, connect and system
        /// information checks.
        /// </summary>
        const string Lun0 = "PPDEMO Virtual Disk Multi-Path Disk Device LUN 0";
        /// <summary>
        /// Name of the first path of that LUN; the trailing space is part of the expected node
        /// text.
        /// </summary>
        const string Path0 = "Fibre Channel HBA (2, 0, 0, 0) ";

        /// <summary>
        /// Clicks a menu item found by its field name, then pumps pending window messages with
        /// Application.DoEvents so the effects of the click are in place before the caller asserts.
        /// </summary>
        static void Menu(PerfactPathView view, string szItem)
        {
            Ui.Get<ToolStripMenuItem>(view, szItem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the connect dialog and answers it with the given host and fixed credentials. The
        /// answer is set up before the menu click that opens the dialog.
        /// </summary>
        static void Connect(PerfactPathView view, string szHost)
        {
            Ui.Answer(f =>
            {
                Ui.Get<TextBox>(f, "HostTextBox").Text = szHost;
                Ui.Get<TextBox>(f, "UserNameTextBox").Text = "admin";
                Ui.Get<TextBox>(f, "PasswordTextBox").Text = "secret";
                Ui.Click(f, "Connect");
            });
            Menu(view, "connectToServerToolStripMenuItem");
        }

        /// <summary>
        /// Texts of the top-level tree nodes, one per host shown, in tree order.
        /// </summary>
        static string[] Hosts(PerfactPathView view)
        {
            return Ui.Get<TreeView>(view, "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// Current text of the properties box, which follows the selected tree node.
        /// </summary>
        static string Properties(PerfactPathView view)
        {
            return Ui.Get<TextBox>(view, "PropertiesTextBox").Text;
        }

        /// <summary>
        /// Writes two events into the saved log before the window opens. The test then expects the
        /// tree to read host, then LUNs, then paths, and the list to show both events. Its
        /// severities 0 and 2 read back as Error and Information.
        /// </summary>
        [Fact]
        public void StartBuildsTheTreeAndLoadsTheSavedEvents()
        {
            Host.Setup();
            File.WriteAllText(Path.Combine(Host.Install, HelpStrings.EventsLogFileName),
                "<Event>\r\nSeverity = 0\r\nDateTime = 134416995815204640\r\nServer = host\r\nMessage = Failover occured on LUN 0\r\n<\\Event>\r\n" +
                "<Event>\r\nSeverity = 2\r\nDateTime = 134416995815204641\r\nServer = host\r\nMessage = Server path added\r\n<\\Event>\r\n");
            Ui.With(view =>
            {
                Assert.Equal(HelpStrings.ProductName, view.Text);
                Assert.Equal(new[] { Dns.GetHostName() }, Hosts(view));
                // Nodes[0] is the local host. Its children are LUN 0 and LUN 1, and each LUN's
                // children are its paths, two for each LUN here.
                TreeNode host = Ui.Get<TreeView>(view, "treeView1").Nodes[0];
                Assert.Equal(new[] { Lun0, "PPDEMO Virtual Disk Multi-Path Disk Device LUN 1" }, host.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { Path0, "Fibre Channel HBA (3, 0, 0, 0) " }, host.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(2, host.Nodes[1].Nodes.Count);
                Assert.Equal(new[] { "Failover occured on LUN 0", "Server path added" }, Ui.Rows(view, "EventsListView", 3));
                Assert.Equal(new[] { "Error", "Information" }, Ui.Rows(view, "EventsListView", 0));
            });
        }

        /// <summary>
        /// Selecting the host node shows the system lines in the properties box and one row per LUN
        /// in listView1, with size in column 1 and policy in column 2.
        /// </summary>
        [Fact]
        public void HostNodeShowsTheSystemAndItsLuns()
        {
            Host.Setup();
            Ui.With(view =>
            {
                Ui.Select(view, 0);
                Assert.Contains("Operating System\t  : Microsoft Windows Server 2008 R2 Enterprise", Properties(view));
                Assert.Contains("Version\t\t  : 6.1.7601 ( N/A )", Properties(view));
                Assert.Contains("Manufacturer\t  : Microsoft Corporation", Properties(view));
                Assert.Equal(new[] { "10.00  GB", "500.00  GB" }, Ui.Rows(view, "listView1", 1));
                Assert.Equal(new[] { "Round-Robin", "Fail Over" }, Ui.Rows(view, "listView1", 2));
            });
        }

        /// <summary>
        /// Ui.Select(view, 0, 1) picks LUN 1 under the first host. Its properties, path rows and
        /// counters are checked, with column 2 of the performance table holding the read counts
        /// 40211 and 0.
        /// </summary>
        [Fact]
        public void LunNodeShowsItsPolicyPathsAndCounters()
        {
            Host.Setup();
            Ui.With(view =>
            {
                Ui.Select(view, 0, 1);
                Assert.Contains("Load Balance Policy  : Fail Over", Properties(view));
                Assert.Contains("Available Paths\t  : 2", Properties(view));
                Assert.Equal(new[] { "Fibre Channel HBA (2, 0, 0, 1) ", "Fibre Channel HBA (3, 0, 0, 1) " }, Ui.Rows(view, "listView1", 0));
                Assert.Equal(new[] { "Active", "Ready" }, Ui.Rows(view, "listView1", 1));
                Assert.Equal(new[] { "40211", "0" }, Ui.Rows(view, "PerformanceListView", 2));
            });
        }

        /// <summary>
        /// Picks the second path of LUN 1, then checks its state and SCSI and adaptor locations.
        /// The performance table then narrows to that single path.
        /// </summary>
        [Fact]
        public void PathNodeShowsItsStateAndLocation()
        {
            Host.Setup();
            Ui.With(view =>
            {
                Ui.Select(view, 0, 1, 1);
                Assert.Contains("State\t\t  : Ready", Properties(view));
                Assert.Contains("SCSI Location\t  : SCSI Port No. 3, Path ID 0, Target ID 0, SCSI Lun 1", Properties(view));
                Assert.Contains("Adaptor Name\t  : Fibre Channel HBA", Properties(view));
                Assert.Contains("Adaptor Location\t  : PCI Bus No. 5, Device No. 0, Function No. 0", Properties(view));
                Assert.Equal(new[] { "Fibre Channel HBA (3, 0, 0, 1) " }, Ui.Rows(view, "PerformanceListView", 0));
            });
        }

        /// <summary>
        /// The refresh timer starts enabled at 5000 ms. After NumberReads is edited from 15230 to
        /// 16000, the interval drops to 100 so a tick comes quickly. The wait ends only when the
        /// table shows the new count and the Elapsed handler has recorded its thread.
        /// </summary>
        [Fact]
        public void TimerRefreshesThePerformanceTable()
        {
            Host.Setup();
            Ui.With(view =>
            {
                System.Timers.Timer timer = Ui.Get<System.Timers.Timer>(view, "m_RefreshTimer");
                Assert.True(timer.Enabled);
                Assert.Equal(5000, timer.Interval);
                Ui.Select(view, 0, 0);
                Host.EditRepository("local", "<uint32 Name=\"NumberReads\">15230<", "<uint32 Name=\"NumberReads\">16000<");
                // The timer's ticks fill the table on the window's own thread.
                int dTickThread = -1;
                timer.Elapsed += (s, e) => dTickThread = Thread.CurrentThread.ManagedThreadId;
                timer.Interval = 100;
                Ui.WaitFor(() => Ui.Rows(view, "PerformanceListView", 2).SequenceEqual(new[] { "16000", "14977" }) && dTickThread != -1);
                // The tick's thread must be the test's own thread, which is the one holding the
                // window.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, dTickThread);
            });
        }

        /// <summary>
        /// First answer types an unreachable host and clicks Connect. The second collects all
        /// control texts plus the title of the message that follows and closes it with OK. The tree
        /// must stay unchanged, with only the local host.
        /// </summary>
        [Fact]
        public void ConnectAddsTheHostAndRefusesAnUnreachableOne()
        {
            Host.Setup();
            Ui.With(view =>
            {
                string szMessage = null;
                Ui.Answer(f =>
                {
                    Ui.Get<TextBox>(f, "HostTextBox").Text = "unreachable-host";
                    Ui.Click(f, "Connect");
                }, f => { szMessage = f.Controls.Cast<Control>().Aggregate("", (s, c) => s + c.Text) + f.Text; f.DialogResult = DialogResult.OK; });
                Menu(view, "connectToServerToolStripMenuItem");
                Assert.Contains("Error in Connection", szMessage);
                Assert.Equal(new[] { Dns.GetHostName() }, Hosts(view));

                Connect(view, "127.0.0.2");
                Assert.Equal(new[] { Dns.GetHostName(), "127.0.0.2" }, Hosts(view));
                // Nodes[1] is the host added second; it carries one LUN with two iSCSI paths.
                TreeNode remote = Ui.Get<TreeView>(view, "treeView1").Nodes[1];
                Assert.Single(remote.Nodes);
                Assert.Equal(new[] { "iSCSI Initiator (1, 0, 0, 0) ", "iSCSI Initiator (1, 0, 1, 0) " },
                             remote.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                // A host already connected is not added again.
                Connect(view, "127.0.0.2");
                Assert.Equal(new[] { Dns.GetHostName(), "127.0.0.2" }, Hosts(view));
                // Beyond the tree, the second server object in m_lcServers must still hold one
                // LUN, so a repeated connect does not add the LUNs a second time.
                Assert.Single(Ui.Get<System.Collections.Generic.List<CServer>>(view, "m_lcServers")[1].Luns);
            });
        }

        /// <summary>
        /// With local.xml deleted, the window starts without its host. A single OK answer closes
        /// the message shown at start. The tree is empty and Refresh is disabled. Clicking it must
        /// then raise no error.
        /// </summary>
        [Fact]
        public void StartWithoutTheHostDisablesTheServerCommands()
        {
            Host.Setup();
            File.Delete(Path.Combine(Host.Wmi, "local.xml"));
            Ui.Answer(Ui.Reply(DialogResult.OK));
            Ui.With(view =>
            {
                Assert.Empty(Hosts(view));
                Assert.False(Ui.Get<ToolStripMenuItem>(view, "refreshToolStripMenuItem").Enabled);
                Menu(view, "refreshToolStripMenuItem");
            });
        }

        /// <summary>
        /// The system information dialog's text is read and the dialog closed. The checks are on
        /// its fixed-width labels, where indent shows nesting: host lines at the left, LUN lines by
        /// two spaces, path lines by four and counter lines by seven.
        /// </summary>
        [Fact]
        public void SystemInformationListsHostLunsPathsAndCounters()
        {
            Host.Setup();
            Ui.With(view =>
            {
                string szInfo = null;
                Ui.Answer(f => { szInfo = Ui.Get<TextBox>(f, "SystemInfoTextBox").Text; f.Close(); });
                Menu(view, "systemInformationToolStripMenuItem");
                Assert.Contains("Host Name           : " + Dns.GetHostName(), szInfo);
                Assert.Contains("IP Address          : " + Dns.GetHostEntry(Dns.GetHostName()).AddressList[0], szInfo);
                Assert.Contains("  LUN                 : " + Lun0, szInfo);
                Assert.Contains("  Load Balance Policy : Fail Over", szInfo);
                Assert.Contains("    Path Name           : " + Path0, szInfo);
                Assert.Contains("    Primary Path        : FALSE", szInfo);
                Assert.Contains("       Number Of Reads     : 40211", szInfo);
            });
        }

        /// <summary>
        /// After a remote host is added and the local LUN 1 policy is changed from 1 to 4, Refresh
        /// must keep both hosts. It must also show the new policy, with 4 reading as Least Queue
        /// Depth.
        /// </summary>
        [Fact]
        public void RefreshRediscoversEveryHost()
        {
            Host.Setup();
            Ui.With(view =>
            {
                Connect(view, "127.0.0.2");
                Host.EditRepository("local", "<uint32 Name=\"LoadBalancePolicy\">1<", "<uint32 Name=\"LoadBalancePolicy\">4<");
                Menu(view, "refreshToolStripMenuItem");
                Assert.Equal(new[] { Dns.GetHostName(), "127.0.0.2" }, Hosts(view));
                Assert.Equal(new[] { "Round-Robin", "Least Queue Depth" }, Ui.Rows(view, "listView1", 2));
            });
        }

        /// <summary>
        /// Setting Checked alone is followed by an explicit call to the radio button's Enter
        /// handler, so the form reacts as it would to the user entering that button. After Finish,
        /// both LUNs read Fail Over, and on LUN 0 the first path is Active and the second Ready.
        /// </summary>
        [Fact]
        public void ChangeLoadBalancePolicyShowsTheNewPolicyAndPrimaryPath()
        {
            Host.Setup();
            Ui.With(view =>
            {
                Ui.Select(view, 0, 0);
                Ui.Answer(f =>
                {
                    Ui.Get<RadioButton>(f, "FailOverRadioButton").Checked = true;
                    Ui.Call(f, "FailOverRadioButton_Enter", f, EventArgs.Empty);
                    Ui.Click(f, "Finish");
                });
                Menu(view, "changeLoadBalancePolicyToolStripMenuItem");
                Assert.Equal(new[] { "Fail Over", "Fail Over" }, Ui.Rows(view, "listView1", 2));
                Ui.Select(view, 0, 0, 0);
                Assert.Contains("State\t\t  : Active", Properties(view));
                Ui.Select(view, 0, 0, 1);
                Assert.Contains("State\t\t  : Ready", Properties(view));
            });
        }

        /// <summary>
        /// RetryCount is set to 150 before the window opens and the form never touches it. The
        /// repository must still hold 150 after Apply, so the write keeps values the form does not
        /// show.
        /// </summary>
        [Fact]
        public void AdvancedSettingsWritesTimersRefreshRateAndRoundRobinCount()
        {
            Host.Setup();
            Host.EditRepository("local", "<uint32 Name=\"RetryCount\">3<", "<uint32 Name=\"RetryCount\">150<");
            Ui.With(view =>
            {
                Ui.Select(view, 0, 0);
                Ui.Answer(f =>
                {
                    // The form must open with the repository's verification period of 30 and a
                    // round-robin count of 100.
                    Assert.Equal(30, Ui.Get<NumericUpDown>(f, "PathVerificationPeriodUpDown").Value);
                    Assert.Equal(100, Ui.Get<NumericUpDown>(f, "RoundRobinCount").Value);
                    Ui.Get<NumericUpDown>(f, "PathVerificationPeriodUpDown").Value = 45;
                    Ui.Get<NumericUpDown>(f, "RoundRobinCount").Value = 250;
                    Ui.Get<NumericUpDown>(f, "RefreshRate").Value = 10;
                    // The second answer, OK, closes whatever message follows Apply.
                    Ui.Click(f, "Apply");
                }, Ui.Reply(DialogResult.OK));
                Menu(view, "AdnacedSettingsToolStripMenuItem");
                Assert.Contains("<uint32 Name=\"PathVerificationPeriod\">45<", Host.Repository("local"));
                Assert.Contains("<uint32 Name=\"RetryCount\">150<", Host.Repository("local"));
                Assert.Equal(250, Registry.GetValue(Host.DsmKey + @"\DsmRoundRobin", "DsmRoundRobinCount", null));
                Assert.Contains("<uint32 Name=\"RoundRobinCount\">250<", Host.Repository("local"));
                // A refresh rate of 10 must come out as a 10000 ms timer interval, just as the
                // default interval is 5000.
                Assert.Equal(10000, Ui.Get<System.Timers.Timer>(view, "m_RefreshTimer").Interval);

                // Path verification alone switched off can be applied too.
                bool bApply = false;
                // Whether OkButton is enabled is recorded first. If it is not, the form is closed
                // so the menu click returns and the assertion below reports it.
                Ui.Answer(f =>
                {
                    Ui.Get<CheckBox>(f, "PathVerificationCheck").Checked = false;
                    bApply = Ui.Get<Button>(f, "OkButton").Enabled;
                    if (bApply) { Ui.Click(f, "Apply"); } else { f.Close(); }
                }, Ui.Reply(DialogResult.OK));
                Menu(view, "AdnacedSettingsToolStripMenuItem");
                Assert.True(bApply);
                Assert.Contains("<uint32 Name=\"PathVerifyEnabled\">0<", Host.Repository("local"));
            });
        }

        /// <summary>
        /// Each toggle is answered Yes to the question and then OK. The menu check mark and
        /// DsmAutoBalanceValue must flip together, 0 to 1 and back to 0.
        /// </summary>
        [Fact]
        public void AutoLoadBalanceTogglesAndIsReadBack()
        {
            Host.Setup();
            Ui.With(view =>
            {
                Ui.Select(view, 0);
                ToolStripMenuItem item = Ui.Get<ToolStripMenuItem>(view, "autoLoadBalanceToolStripMenuItem");
                Assert.False(item.Checked);
                Ui.Answer(Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.OK));
                Menu(view, "autoLoadBalanceToolStripMenuItem");
                Assert.True(item.Checked);
                Assert.Equal(1, Registry.GetValue(Host.DsmKey + @"\DsmAutoBalance", "DsmAutoBalanceValue", null));
                Ui.Answer(Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.OK));
                Menu(view, "autoLoadBalanceToolStripMenuItem");
                Assert.False(item.Checked);
                Assert.Equal(0, Registry.GetValue(Host.DsmKey + @"\DsmAutoBalance", "DsmAutoBalanceValue", null));
            });
        }

        /// <summary>
        /// After a Yes to the clear question, both paths of LUN 0 read Active. Columns 2 through 9
        /// of the performance table must be 0 for both rows.
        /// </summary>
        [Fact]
        public void ClearPathStatisticsZeroesTheLunsCounters()
        {
            Host.Setup();
            Ui.With(view =>
            {
                Ui.Select(view, 0, 0);
                Ui.Answer(Ui.Reply(DialogResult.Yes));
                Menu(view, "clearPathStatisticsToolStripMenuItem");
                Assert.Equal(new[] { "Active", "Active" }, Ui.Rows(view, "PerformanceListView", 1));
                for (int dColumn = 2; dColumn < 10; dColumn++)
                {
                    Assert.Equal(new[] { "0", "0" }, Ui.Rows(view, "PerformanceListView", dColumn));
                }
            });
        }

        /// <summary>
        /// Three events are raised on the local host, but only the two from PerfectPath DSM may be
        /// listed. The message rows are sorted before comparing because their arrival order is not
        /// fixed. A policy number in the message is shown by name, so 3 reads as Round-Robin with
        /// Subset.
        /// </summary>
        [Fact]
        public void LiveEventsOfThisProductAreListed()
        {
            Host.Setup();
            Ui.With(view =>
            {
                Host.Raise("local", "Other DSM", "Failover occured on another disk");
                Host.Raise("local", "PerfectPath DSM", "Failover occured on LUN 0");
                Host.Raise("local", "PerfectPath DSM", "LB policy changed to 3");
                Ui.WaitFor(() => Ui.Rows(view, "EventsListView", 3).Length == 2);
                Assert.Equal(new[] { "Failover occured on LUN 0", "LB policy changed to Round-Robin with Subset" },
                             Ui.Rows(view, "EventsListView", 3).OrderBy(s => s));
                Assert.Equal(new[] { Dns.GetHostName(), Dns.GetHostName() }, Ui.Rows(view, "EventsListView", 2));
            });
        }

        /// <summary>
        /// The log lists b later before a earlier, so sorting on column 3 must reverse them.
        /// Refresh reloads the file and keeps the two items. Clearing, answered Yes, empties the
        /// list and deletes the file.
        /// </summary>
        [Fact]
        public void EventsListSortsRefreshesAndClears()
        {
            Host.Setup();
            string szFile = Path.Combine(Host.Install, HelpStrings.EventsLogFileName);
            File.WriteAllText(szFile,
                "<Event>\r\nSeverity = 2\r\nDateTime = 134416995815204640\r\nServer = h\r\nMessage = b later\r\n<\\Event>\r\n" +
                "<Event>\r\nSeverity = 0\r\nDateTime = 134416995000000000\r\nServer = h\r\nMessage = a earlier\r\n<\\Event>\r\n");
            Ui.With(view =>
            {
                ListView events = Ui.Get<ListView>(view, "EventsListView");
                Ui.Get<TabControl>(view, "tabControl1").SelectedIndex = 2;
                Application.DoEvents();
                Ui.Call(view, "EventsListView_ColumnClick", events, new ColumnClickEventArgs(3));
                Assert.Equal(new[] { "a earlier", "b later" }, Ui.Rows(view, "EventsListView", 3));
                Ui.Call(view, "EventsListView_ColumnClick", events, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "Error", "Information" }, Ui.Rows(view, "EventsListView", 0));
                Ui.Call(view, "RefreshEventsContextMenu_Click", view, EventArgs.Empty);
                Assert.Equal(2, events.Items.Count);
                Ui.Answer(Ui.Reply(DialogResult.Yes));
                Ui.Call(view, "ClearEventsContextMenu_Click", view, EventArgs.Empty);
                Assert.Empty(events.Items);
                Assert.False(File.Exists(szFile));
            });
        }

        /// <summary>
        /// LUN 0 grows from 10737418240 bytes (10 GB) to 2199023255552 (2 TB). Sorting on column 1
        /// puts 500.00 GB before 2.00 TB, which a plain text sort would not do, so the order must
        /// come from the sizes.
        /// </summary>
        [Fact]
        public void PropertiesListSortsBySize()
        {
            Host.Setup();
            Host.EditRepository("local", "<uint64 Name=\"Size\">10737418240<", "<uint64 Name=\"Size\">2199023255552<");
            Ui.With(view =>
            {
                Ui.Select(view, 0);
                Assert.Equal(new[] { "2.00  TB", "500.00  GB" }, Ui.Rows(view, "listView1", 1));
                Ui.Call(view, "listView1_ColumnClick", view, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "500.00  GB", "2.00  TB" }, Ui.Rows(view, "listView1", 1));
            });
        }

        /// <summary>
        /// The About dialog's title is read and the dialog closed. The help click must raise no
        /// error.
        /// </summary>
        [Fact]
        public void AboutBoxAndHelpOpen()
        {
            Host.Setup();
            Ui.With(view =>
            {
                string szTitle = null;
                Ui.Answer(f => { szTitle = f.Text; f.Close(); });
                Menu(view, "aboutToolStripMenuItem");
                Assert.Equal("About " + HelpStrings.ProductName, szTitle);
                Menu(view, "dynamicHelpToolStripMenuItem");
            });
        }

        /// <summary>
        /// The first server is taken before Exit. An event raised after Exit, given 500 ms to
        /// arrive, must not reach its ServerEvents, and the refresh timer must be stopped.
        /// </summary>
        [Fact]
        public void ExitStopsTheWatchersAndTheTimer()
        {
            Host.Setup();
            PerfactPathView view = Ui.Start();
            CServer server = Ui.Get<System.Collections.Generic.List<CServer>>(view, "m_lcServers")[0];
            Menu(view, "exitToolStripMenuItem");
            Assert.False(Ui.Get<System.Timers.Timer>(view, "m_RefreshTimer").Enabled);
            Host.Raise("local", "PerfectPath DSM", "Failover occured on LUN 0");
            Thread.Sleep(500);
            Assert.Empty(server.ServerEvents);
            view.Dispose();
        }

        /// <summary>
        /// The pattern matches a trace line: four colon-separated numbers in brackets, a bracketed
        /// field, then a name and the message, each part separated by " : ".
        /// </summary>
        [Fact]
        public void TraceLinesFollowTheDebugLevel()
        {
            Regex line = new Regex(@"^\[\d+:\d+:\d+:\d+\] : \[[^\]]+\] : [^:]+ : ");
            // Level 3 writes trace lines, so the test waits until the raised message is in the
            // file. Level 0 writes none, so there is nothing to wait for. The session header must
            // appear at both levels.
            foreach (int dLevel in new[] { 3, 0 })
            {
                Host.Setup(dLevel);
                string szFile = Path.Combine(Host.Install, HelpStrings.LogFileName);
                PerfactPathView view = Ui.Start();
                Host.Raise("local", "Other DSM", "Not this product");
                if (dLevel != 0)
                {
                    Ui.WaitFor(() => File.ReadAllText(szFile).Contains("Not this product"));
                }
                Ui.Exit(view);
                string[] aszLines = File.ReadAllLines(szFile);
                Assert.Contains(aszLines, s => Regex.IsMatch(s, @"^Trace Session began at : \d+:\d+:\d+:\d+$"));
                Assert.Equal(dLevel != 0, aszLines.Any(s => line.IsMatch(s) && s.Contains(" : CreateServerObject : Enter")));
                Assert.Equal(dLevel != 0, aszLines.Any(s => line.IsMatch(s)));
                // The extra information of a line follows its message.
                Assert.Equal(dLevel != 0, aszLines.Any(s => line.IsMatch(s) && s.EndsWith(" : HandleNewEvent : NOT OUR EVENT : Not this product")));
            }
            Registry.SetValue(Host.Key, "DebugLevel", 0, RegistryValueKind.DWord);
        }
    }
}
