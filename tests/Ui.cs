using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FSSupportDataCollector.ReportDetails;
using FSSupportTool.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FSSupportTool.Tests
{
    /// <summary>
    /// Drives the real forms under Xvfb: shows the main window, pumps its messages, answers its dialogs.
    /// </summary>
    static class Ui
    {
        public static string Root => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        /// <summary>
        /// The test thread gets the WinForms context that Application.Run gives the tool's thread, so
        /// that the workers' completions come back through the message loop.
        /// </summary>
        public static ParentForm Start(IReport report)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var parent = new ParentForm(report);
            parent.Show();
            return parent;
        }

        public static Form Page(ParentForm parent) => (Form)parent.Controls[0].Controls[0];

        /// <summary>
        /// Under Mono a hosted page reports Visible false, so PerformClick would drop the click; OnClick
        /// raises it as a mouse click does.
        /// </summary>
        public static void Click(Form page, string button)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page.Controls[button], new object[] { EventArgs.Empty });
        }

        public static void WaitFor(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while(!done())
            {
                Assert.True(clock.Elapsed.TotalSeconds < 60, "timed out");
                Application.DoEvents();
            }
        }

        private static System.Windows.Forms.Timer m_dialogTimer;

        /// <summary>
        /// From now on closes each message box that the tool shows with the given answer and keeps its
        /// caption; an earlier test's answering stops.
        /// </summary>
        public static List<string> AnswerDialogs(DialogResult answer)
        {
            m_dialogTimer?.Dispose();
            var texts = new List<string>();
            var timer = m_dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach(Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(box.Text);
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            return texts;
        }

        /// <summary>
        /// Points the registry at a folder of the tests' own, then sets the override or (with null) deletes its key.
        /// </summary>
        public static void SetUrlOverride(string url)
        {
            if(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder());
            }
            if(url == null)
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\NordaVo\UrlOverrides", false);
                return;
            }
            using(RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NordaVo\UrlOverrides"))
            {
                key.SetValue("FSSupportTool", url);
            }
        }

        /// <summary>
        /// Starts the upload stand-in server on a free port of 127.0.0.1, storing into the given folder.
        /// </summary>
        public static Process StartUploadServer(string folder, out int port)
        {
            var probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = Process.Start(new ProcessStartInfo("python3", $"\"{Root}/stubs/upload_server.py\" {port} \"{folder}\"") { UseShellExecute = false });
            int listening = port;
            WaitFor(() => { try { new TcpClient("127.0.0.1", listening).Close(); return true; } catch(SocketException) { return false; } });
            return server;
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FSSupportToolTests", Guid.NewGuid().ToString("N"))).FullName;
        }
    }
}
