extern alias service;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using Xunit;

namespace PPView.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ServiceLogsThisProductsEventsForTheViewer()
        {
            Host.Setup();
            string szEventLog = Directory.CreateDirectory(Path.Combine(Host.Install, "..", "eventlog")).FullName;
            // Mono's EventLog reads MONO_EVENTLOG_TYPE; the value local:<folder> makes it keep the
            // logs as files under that folder, which the test searches afterwards.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + szEventLog);
            service::PerfectPathEventService.PerfectPathEventService events = new service::PerfectPathEventService.PerfectPathEventService();
            Ui.Call(events, "OnStart", new object[] { new string[0] });
            Host.Raise("local", "Other DSM", "Not this product");
            Host.Raise("local", "PerfectPath DSM", "Failover occured on LUN 0");
            string szFile = Path.Combine(Host.Install, "PerfectPathEvents.txt");
            // Six lines make one whole record: <Event>, Severity, DateTime, Server, Message and
            // <\Event>. A second record would make the count pass six, so waiting for exactly six
            // also shows that the Other DSM event was not written.
            Ui.WaitFor(() => File.Exists(szFile) && File.ReadAllLines(szFile).Length == 6);
            Ui.Call(events, "OnStop");

            string[] aszRecord = File.ReadAllLines(szFile);
            Assert.Equal(new[] { "<Event>", "Severity = 0" }, aszRecord.Take(2));
            Assert.Matches(@"^DateTime = \d+$", aszRecord[2]);
            Assert.Equal(new[] { "Server = " + Dns.GetHostName(), "Message = Failover occured on LUN 0", @"<\Event>" }, aszRecord.Skip(3));
            // All files under the log folder are read as one text, so the check holds wherever the
            // EventLog implementation puts the entry.
            string szLogged = string.Concat(Directory.GetFiles(szEventLog, "*", SearchOption.AllDirectories).Select(File.ReadAllText));
            Assert.Contains("Failover occured on LUN 0", szLogged);
            Assert.DoesNotContain("Not this product", szLogged);

            Ui.With(view =>
            {
                // Column 3 of the viewer's events list holds the message, read from the file the
                // service just wrote.
                Assert.Equal(new[] { "Failover occured on LUN 0" }, Ui.Rows(view, "EventsListView", 3));
            });

            // Without the MPIO events provider the start fails, after its 30 tries.
            File.Delete(Path.Combine(Host.Wmi, "local.xml"));
            Assert.Throws<COMException>(() => Ui.Call(events, "OnStart", new object[] { new string[0] }));
        }
    }
}
