using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PPView.Tests
{
    /// <summary>
    /// The rules the jobs rest on: CServer's event, policy and auto load balance rules, and the
    /// dialogs' own checks.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// This must equal an InstanceName in the sample repository's DSM_QueryLBPolicy instances;
        /// otherwise the First lookup in the policy test throws.
        /// </summary>
        const string Lun0 = @"MPIO\Disk&Ven_PPDEMO&Prod_Virtual_Disk\1&7f6ac24&0&3030_0";
        /// <summary>
        /// These are two path ids of that LUN, Path1 being Path0 plus one.
        /// </summary>
        const UInt64 Path0 = 1996488704;
        const UInt64 Path1 = 1996488705;

        static CServer Server()
        {
            CServer server = new CServer(Dns.GetHostName());
            server.Scope = new ManagementScope(@"\\" + Dns.GetHostName() + @"\root\cimv2");
            server.Scope.Connect();
            return server;
        }

        [Fact]
        public void EventsGetSeverityRefreshFlagAndPolicyName()
        {
            Host.Setup();
            CServer server = Server();
            List<Event> events = new List<Event>();
            // The handler may run on the watcher's thread, so both it and the waits below lock the
            // list.
            server.newEvents += (s, e) => { lock (events) { events.Add(e); } };
            server.StartListeningForEvents();
            // Six events are raised and five are expected. The Other DSM event is dropped, while
            // the one from "PERFECTPATH DSM" counts, so the component name is matched without
            // regard to case.
            Host.Raise("local", "Other DSM", "Failover occured");
            Host.Raise("local", "PerfectPath DSM", "Failover occured on LUN 0");
            Host.Raise("local", "PerfectPath DSM", "Maximum path limit reached");
            Host.Raise("local", "PerfectPath DSM", "Path added");
            Host.Raise("local", "PerfectPath DSM", "Statistics cleared");
            Host.Raise("local", "PERFECTPATH DSM", "LB policy set to 4");
            Ui.WaitFor(() => { lock (events) { return events.Count == 5; } });
            // Stopping the watcher ends event delivery before the assertions read the list.
            server.EventWatcher.Stop();
            // The policy number in "LB policy set to 4" is replaced by its name, Least Queue
            // Depth. Severity is 0 for the failover and the path-limit message and 2 for the rest,
            // and only "Statistics cleared" asks for no refresh.
            Assert.Equal(new[] { "Failover occured on LUN 0", "Maximum path limit reached", "Path added", "Statistics cleared", "LB policy set to Least Queue Depth" },
                         events.Select(e => e.szMessage));
            Assert.Equal(new UInt32[] { 0, 0, 2, 2, 2 }, events.Select(e => e.uiSeverity));
            Assert.Equal(new[] { true, true, true, false, true }, events.Select(e => e.bRefresh));
            Assert.Equal(5, server.ServerEvents.Count);
        }

        [Fact]
        public void PolicyChangeMarksOnlyTheChosenPathsPrimary()
        {
            Host.Setup();
            CServer server = Server();
            // Round robin with subset is asked for with Path1 alone, and 0 reports success.
            Assert.Equal(0, server.ChangeLoadBalancePolicy(Lun0, (UInt32)MPIO_LB_POLICY.MPIO_LB_ROUND_ROBIN_WITH_SUBSET, new List<UInt64> { Path1 }));
            server.Scope.Path.NamespacePath = @"root\WMI";
            ManagementObject lun = new ManagementClass(server.Scope, new ManagementPath("DSM_QueryLBPolicy"), null)
                .GetInstances().Cast<ManagementObject>().First(o => o["InstanceName"].Equals(Lun0));
            ManagementBaseObject policy = (ManagementBaseObject)lun["LoadBalancePolicy"];
            Assert.Equal(3u, policy["LoadBalancePolicy"]);
            // With the paths in the sample's order, only the second one, Path1, carries
            // PrimaryPath 1.
            Assert.Equal(new UInt32[] { 0, 1 }, ((ManagementBaseObject[])policy["DSM_Paths"]).Select(p => (UInt32)p["PrimaryPath"]));
            // A LUN name that matches no instance makes ChangeLoadBalancePolicy return -1.
            Assert.Equal(-1, server.ChangeLoadBalancePolicy("no such LUN", 1, new List<UInt64> { Path0 }));
        }

        [Fact]
        public void AutoLoadBalanceIsOnOnlyWhenTheValueIsOne()
        {
            Host.Setup();
            CServer server = Server();
            // Turning auto balance on makes the read-back true. The next two steps show that a
            // stored 2 and a missing value both read as off.
            Assert.Equal(0, server.SetAutoLoadBalance(true));
            Assert.True(server.GetAutoLoadBalancePolicy());
            Registry.SetValue(Host.DsmKey + @"\DsmAutoBalance", "DsmAutoBalanceValue", 2, RegistryValueKind.DWord);
            Assert.False(server.GetAutoLoadBalancePolicy());
            // The key is opened writable because DeleteValue needs write access.
            Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + HelpStrings.DSMName + @"\DsmAutoBalance", true)
                .DeleteValue("DsmAutoBalanceValue");
            Assert.False(server.GetAutoLoadBalancePolicy());
        }

        [Fact]
        public void WizardFinishFollowsThePolicysPathRule()
        {
            // The wizard is checked on its own, with list contents made up here, so no repository
            // is needed.
            ChangeLBPolicy wizard = new ChangeLBPolicy();
            ListBox selected = Ui.Get<ListBox>(wizard, "SelectedPathsListBox");
            ListBox available = Ui.Get<ListBox>(wizard, "AvailablePathsListBox");
            Button finish = Ui.Get<Button>(wizard, "FinishButton");
            selected.Items.AddRange(new object[] { "A", "B" });
            available.Items.Add("C");

            // Failover keeps one path, and Finish needs exactly one.
            Ui.Get<RadioButton>(wizard, "FailOverRadioButton").Checked = true;
            // With A and B selected, the handler keeps only A. Adding C below makes two paths, and
            // Finish is disabled.
            Ui.Call(wizard, "FailOverRadioButton_Enter", wizard, EventArgs.Empty);
            Assert.Equal(new[] { "A" }, selected.Items.Cast<string>());
            Assert.True(finish.Enabled);
            available.SelectedIndex = 0;
            Ui.Call(wizard, "AddButton_Click", wizard, EventArgs.Empty);
            Assert.False(finish.Enabled);

            // Round robin with subset needs at least one path.
            Ui.Get<RadioButton>(wizard, "RoundRobinSubsetRadioButton").Checked = true;
            Ui.Call(wizard, "RoundRobinSubsetRadioButton_Enter", wizard, EventArgs.Empty);
            Assert.True(finish.Enabled);
            // Removing every selected path leaves none, which round robin with subset rejects.
            while (selected.Items.Count > 0)
            {
                selected.SelectedIndex = 0;
                Ui.Call(wizard, "RemoveButton_Click", wizard, EventArgs.Empty);
            }
            Assert.False(finish.Enabled);

            // Round robin takes every path and locks the lists.
            Ui.Get<RadioButton>(wizard, "RoundRobinRadioButton").Checked = true;
            Ui.Call(wizard, "RoundRobinRadioButton_Enter", wizard, EventArgs.Empty);
            // Entering the path page moves all three paths, A, B and C, into the selected list.
            Ui.Call(wizard, "PathSelectionPage_Enter", wizard, EventArgs.Empty);
            Assert.Equal(3, selected.Items.Count);
            Assert.Empty(available.Items);
            Assert.True(finish.Enabled);
            Assert.False(selected.Enabled);

            // These private fields are set by reflection, where the wizard's caller would set
            // them. Policy 1 appears in the summary as Fail Over.
            typeof(ChangeLBPolicy).GetField("m_szLunName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(wizard, "LUN 0");
            typeof(ChangeLBPolicy).GetField("m_uiCurrentLBPolicy", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(wizard, 1u);
            Ui.Call(wizard, "SummaryPage_Enter", wizard, EventArgs.Empty);
            string szSummary = Ui.Get<TextBox>(wizard, "SummaryTextBox").Text;
            Assert.Contains("Current Policy\t: Fail Over", szSummary);
            Assert.Contains("Selected Policy\t: Round-Robin", szSummary);
            wizard.Dispose();
        }

        [Fact]
        public void AdvancedSettingsAcceptsOnlyPeriodsInRange()
        {
            AdvancedSettings settings = new AdvancedSettings();
            // Each row sets both spinners and either expects the dialog to accept or expects a
            // message box. The rows show the accepted ranges: 0 to 100 for the verification period
            // and 0 to 120 for the PDO remove period, both ends included.
            settings.InitializeValues(true, 30, 20, 3, 1);
            foreach (var test in new[] { new { Period = 101, Pdo = 20, Ok = false }, new { Period = -1, Pdo = 20, Ok = false },
                                         new { Period = 30, Pdo = 121, Ok = false }, new { Period = 100, Pdo = 120, Ok = true },
                                         new { Period = 0, Pdo = 0, Ok = true } })
            {
                Ui.Get<NumericUpDown>(settings, "PathVerificationPeriodUpDown").Value = test.Period;
                Ui.Get<NumericUpDown>(settings, "PDORemovePeriodUpDown").Value = test.Pdo;
                // Resetting DialogResult keeps an earlier row's OK from passing a rejected row.
                settings.DialogResult = DialogResult.None;
                string szMessage = null;
                if (!test.Ok)
                {
                    // Only rejected rows get an answer queued; it records the message box's
                    // caption and closes the box.
                    Ui.Answer(f => { szMessage = f.Text; f.DialogResult = DialogResult.OK; });
                }
                Ui.Call(settings, "OkButton_Click", settings, EventArgs.Empty);
                Assert.Equal(test.Ok ? DialogResult.OK : DialogResult.None, settings.DialogResult);
                Assert.Equal(test.Ok ? null : "Advanced Settings", szMessage);
            }
            settings.Dispose();
        }

        [Fact]
        public void CounterDialogTakesValuesAboveOneHundred()
        {
            TimerCounterWindow window = new TimerCounterWindow();
            // The counter dialog must hand back values above 100 unchanged, each in the same
            // position it was given.
            window.InitializeValues(1, 200, 300, 150, 120);
            UInt32 uiEnabled = 0, uiPeriod = 0, uiPdo = 0, uiCount = 0, uiInterval = 0;
            window.GetValues(ref uiEnabled, ref uiPeriod, ref uiPdo, ref uiCount, ref uiInterval);
            Assert.Equal(new UInt32[] { 1, 200, 300, 150, 120 }, new[] { uiEnabled, uiPeriod, uiPdo, uiCount, uiInterval });
            window.Dispose();
        }

        [Fact]
        public void RestoredLunLooksUpDevicesByPath()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            // The LUN goes through a BinaryFormatter round trip, as a saved view would.
            formatter.Serialize(stream, new CMPIOLun(Lun0));
            stream.Position = 0;
            CMPIOLun lun = (CMPIOLun)formatter.Deserialize(stream);
            Assert.Equal(Lun0, lun.InstanceName);
            // The restored object can still be queried: asking for a path it never had gives null
            // instead of failing.
            Assert.Null(lun.GetPdoByPathId(Path0));
        }
    }
}
