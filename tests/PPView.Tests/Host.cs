using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The window, the registry and the WMI stand-in are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PPView.Tests
{
    /// <summary>
    /// What the installer and the MPIO host give the programs: a fresh copy of the sample WMI
    /// repository of stubs/wmi, and the product's registry values pointing at a fresh install
    /// folder.
    /// </summary>
    static class Host
    {
        /// <summary>
        /// Setup writes InstallFolder and DebugLevel under this key; both parts of the name come
        /// from HelpStrings constants.
        /// </summary>
        public const string Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\" + HelpStrings.CompanyName + @"\" + HelpStrings.ProductNameShort;
        public const string DsmKey = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\" + HelpStrings.DSMName;

        /// <summary>
        /// Both fields are set by each Setup call and read by every helper. This works only because
        /// the assembly attribute above runs the tests one at a time.
        /// </summary>
        public static string Wmi;
        public static string Install;

        public static void Setup(int dDebugLevel = 0)
        {
            // The GUID in N format gives a new folder for every Setup, so each test gets its own
            // copy of the repository even when an earlier test changed its copy.
            string szRoot = Path.Combine(Path.GetTempPath(), "ppview-tests-" + Guid.NewGuid().ToString("N"));
            Wmi = Directory.CreateDirectory(Path.Combine(szRoot, "wmi")).FullName;
            Install = Directory.CreateDirectory(Path.Combine(szRoot, "install")).FullName;
            string szDir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until one of them holds stubs/wmi. Trimming
            // the trailing '/' matters: without it, GetDirectoryName of ".../bin/" gives ".../bin"
            // again and the loop never climbs where '/' is the separator.
            while (!Directory.Exists(Path.Combine(szDir, "stubs", "wmi")))
            {
                szDir = Path.GetDirectoryName(szDir.TrimEnd('/'));
            }
            // Only the .xml files are copied, so no .events file exists until Raise creates one.
            foreach (string szFile in Directory.GetFiles(Path.Combine(szDir, "stubs", "wmi"), "*.xml"))
            {
                File.Copy(szFile, Path.Combine(Wmi, Path.GetFileName(szFile)));
            }
            // The environment variable applies to the whole process, so every scope opened after
            // this call resolves its host to a file in this copy.
            Environment.SetEnvironmentVariable("WMI_REPOSITORY", Wmi);
            Registry.SetValue(Key, "InstallFolder", Install);
            Registry.SetValue(Key, "DebugLevel", dDebugLevel, RegistryValueKind.DWord);
            Registry.SetValue(DsmKey + @"\DsmRoundRobin", "DsmRoundRobinCount", 100, RegistryValueKind.DWord);
            Registry.SetValue(DsmKey + @"\DsmAutoBalance", "DsmAutoBalanceValue", 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// The driver raises an MPIO event on a host ("local" is this machine).
        /// </summary>
        public static void Raise(string szHost, string szComponent, string szDescription)
        {
            // Each event becomes one newline-terminated line of the form component|description.
            // Appending keeps several Raise calls in the order they were made.
            File.AppendAllText(Path.Combine(Wmi, szHost + ".events"), szComponent + "|" + szDescription + "\n");
        }

        public static string Repository(string szHost)
        {
            return File.ReadAllText(Path.Combine(Wmi, szHost + ".xml"));
        }

        public static void EditRepository(string szHost, string szOld, string szNew)
        {
            string szFile = Path.Combine(Wmi, szHost + ".xml");
            string szText = File.ReadAllText(szFile);
            // Asserting that the old text is present makes a stale edit fail the test instead of
            // silently changing nothing. Replace changes every occurrence, not just the first.
            Assert.Contains(szOld, szText);
            File.WriteAllText(szFile, szText.Replace(szOld, szNew));
        }
    }

    /// <summary>
    /// Drives the window as a user does: its own handlers, and dialogs answered as they open.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Non-public members are included so tests can reach designer fields such as treeView1 and
        /// private handlers such as exitToolStripMenuItem_Click.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static PerfactPathView Start()
        {
            PerfactPathView view = new PerfactPathView();
            view.Show();
            // Pumping once after Show lets the window's load and pending messages run before a
            // test touches its controls.
            Application.DoEvents();
            return view;
        }

        /// <summary>
        /// Starts the window, runs a job in it and exits through the System menu's handler.
        /// </summary>
        public static void With(Action<PerfactPathView> job)
        {
            PerfactPathView view = Start();
            try
            {
                job(view);
            }
            finally
            {
                // Exit runs even when the job throws, so a failing test does not leave its window
                // open for the next one.
                Exit(view);
            }
        }

        public static void Exit(PerfactPathView view)
        {
            Call(view, "exitToolStripMenuItem_Click", view, EventArgs.Empty);
            // Dispose follows the menu handler so the form is freed whatever the handler itself
            // does.
            view.Dispose();
        }

        public static object Call(object target, string szMethod, params object[] args)
        {
            // Methods are matched by name and parameter count only, so the first of several
            // same-count overloads wins. When nothing matches, First throws
            // InvalidOperationException.
            MethodInfo method = target.GetType().GetMethods(Members)
                .First(m => m.Name == szMethod && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwrapping lets callers see the handler's own exception type; ServiceTests
                // relies on this to catch a COMException.
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string szField)
        {
            return (T)target.GetType().GetField(szField, Members).GetValue(target);
        }

        public static TreeNode Select(PerfactPathView view, params int[] adPath)
        {
            TreeView tree = Get<TreeView>(view, "treeView1");
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode node = null;
            foreach (int dIndex in adPath)
            {
                // Each index picks a child of the node chosen at the previous level. For example,
                // Select(view, 0, 1) selects the second child of the first root node.
                node = nodes[dIndex];
                nodes = node.Nodes;
            }
            tree.SelectedNode = node;
            Application.DoEvents();
            return node;
        }

        public static string[] Rows(object view, string szListView, int dColumn)
        {
            // SubItems[0] is the item's own text, so column 0 gives the first column shown.
            return Get<ListView>(view, szListView).Items.Cast<ListViewItem>().Select(i => i.SubItems[dColumn].Text).ToArray();
        }

        /// <summary>
        /// Answers the dialogs that open from now on, one answer each, in order.
        /// </summary>
        public static void Answer(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            // The forms already open are noted so that only dialogs opened after this call receive
            // answers.
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // Requiring Visible makes the answer wait until the dialog is actually shown.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible);
                if (form == null)
                {
                    return;
                }
                known.Add(form);
                // The timer stops before the last answer runs, so no further form is answered
                // after the queue is empty.
                if (queue.Count == 1)
                {
                    timer.Stop();
                }
                queue.Dequeue()(form);
            };
            timer.Start();
        }

        public static Action<Form> Reply(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog returns that value.
            return f => f.DialogResult = result;
        }

        public static void Click(Control parent, string szText)
        {
            foreach (Control c in parent.Controls)
            {
                // The '&' mnemonic markers are dropped, so a button labelled &OK matches "OK".
                if (c is Button && c.Text.Replace("&", "") == szText)
                {
                    ((Button)c).PerformClick();
                    return;
                }
                // The search descends only into a container that has the button somewhere beneath
                // it; the first match in control order is the one clicked.
                if (c.Controls.Count > 0 && Find(c, szText))
                {
                    Click(c, szText);
                    return;
                }
            }
            throw new InvalidOperationException("No button " + szText);
        }

        static bool Find(Control parent, string szText)
        {
            return parent.Controls.Cast<Control>().Any(c => (c is Button && c.Text.Replace("&", "") == szText) || Find(c, szText));
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Waits at most 10 seconds while pumping messages, so timers and background work can
            // finish. If the condition still fails after that, the final assertion fails the test.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }
    }
}
