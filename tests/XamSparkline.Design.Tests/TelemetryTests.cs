/*
 * Checks the usage reports sent while the designer reads metadata. The telemetry setting is
 * pointed at a local listener, or at a port with nothing listening, for the length of each test
 * and then restored. One test waits for the expected reports to arrive, and the other checks that
 * refused requests leave the table intact.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Windows.Design.Metadata;
using Xunit;

namespace XamSparkline.Design.Tests
{
    public class TelemetryTests
    {
        private const String Setting = "INFRAGISTICS_TELEMETRY_URL";

        [Fact]
        public void ReadingTheTableAndACategorySendsReports()
        {
            using (HttpListener listener = new HttpListener())
            {
                ConcurrentQueue<NameValueCollection> received = new ConcurrentQueue<NameValueCollection>();
                String url = "http://127.0.0.1:" + FreePort() + "/";
                listener.Prefixes.Add(url);
                listener.Start();
                // The server loop ends when disposing the listener makes GetContext throw. The
                // filter swallows only that case, so an error while the listener is still running
                // escapes the thread.
                Thread server = new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            received.Enqueue(context.Request.QueryString);
                            // Closing the response lets the sender's GetResponse return.
                            context.Response.Close();
                        }
                    }
                    catch (Exception) when (!listener.IsListening)
                    {
                    }
                }) { IsBackground = true };
                server.Start();

                String version = Designer.ControlAssembly.GetName().Version.ToString();
                WithSetting(url, () =>
                {
                    AttributeTable table = Designer.ReadTable();
                    WaitFor(received, "XamSparkline", version, "Read attributes");

                    // The first read of Category calls GetLocalizedString, which sends the
                    // category report. The table read alone sends only the attributes report.
                    Assert.Equal("XamSparkline Properties", Category(table));
                    WaitFor(received, "XamSparkline", version, "Read XamSparkline category");
                });
            }
        }

        [Fact]
        public void ARefusedReportLeavesTheDesignerWorking()
        {
            // Nothing listens on this fresh port, so each report's connection is refused and the
            // error is caught on the sending thread.
            WithSetting("http://127.0.0.1:" + FreePort() + "/", () =>
            {
                AttributeTable table = Designer.ReadTable();

                Assert.Equal(9, table.AttributedTypes.Count());
                // Attributes are keyed by the declaring type, so inherited properties are looked
                // up under their base type.
                Assert.Equal(48, typeof(Infragistics.Controls.Charts.XamSparkline).GetProperties().Count(p => table.GetCustomAttributes(p.DeclaringType, p.Name).Any()));
                Assert.Equal("XamSparkline Properties", Category(table));
                // Lets the refused requests fail on their threads: an exception escaping there ends the test run.
                Thread.Sleep(500);
            });
        }

        private static String Category(AttributeTable table)
        {
            return table.GetCustomAttributes(typeof(Infragistics.Controls.Charts.XamSparkline), "Brush").OfType<CategoryAttribute>().Single().Category;
        }

        private static Int32 FreePort()
        {
            // Port 0 lets the system pick a free port. The probe is stopped so the port can be
            // reused, though another process could take it in the meantime.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Int32 port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static void WithSetting(String url, Action action)
        {
            String before = Environment.GetEnvironmentVariable(Setting);
            Environment.SetEnvironmentVariable(Setting, url);
            try
            {
                action();
            }
            finally
            {
                // A null before-value removes the setting again.
                Environment.SetEnvironmentVariable(Setting, before);
            }
        }

        private static void WaitFor(ConcurrentQueue<NameValueCollection> received, String assembly, String version, String action)
        {
            Stopwatch waited = Stopwatch.StartNew();
            // Polls every 20 ms for up to 10 seconds until a report matches the assembly, the
            // version and the action together.
            while (!received.Any(q => q["assembly"] == assembly && q["version"] == version && q["action"] == action))
            {
                Assert.True(waited.Elapsed < TimeSpan.FromSeconds(10), "no report of '" + action + "'");
                Thread.Sleep(20);
            }
        }
    }
}
