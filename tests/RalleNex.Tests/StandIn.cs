/*
 * Starts one database server process for the whole test collection and points the program at it. A
 * free loopback port is found, the server DLL is launched with that port and a new database file,
 * and the constructor blocks until the server prints a line containing "listening" and
 * openDatabaseMetod reports success. Ui gives tests one background STA thread that runs a message
 * loop. Every call marshalled through Ui.Run executes on that thread, and Pump lets timers and
 * posted messages fire between test steps.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using LandeRia.Business.View;
using MELVEREX;
using Xunit;

namespace RalleNex.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free loopback port with a fresh database file and runs
    /// firstrun.sql through the program's own BllGiris, as the program does at start.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// A fresh spool folder per run; the constructor creates it and publishes it as
        /// RALLENEX_SPOOL before any program code runs.
        /// </summary>
        public static readonly string Spool = Path.Combine(Path.GetTempPath(), "rallenex-spool-" + Guid.NewGuid().ToString("N"));
        readonly Process server;
        readonly string dbFile = Path.Combine(Path.GetTempPath(), "rallenex-" + Guid.NewGuid().ToString("N") + ".db");

        public StandIn()
        {
            Directory.CreateDirectory(Spool);
            Environment.SetEnvironmentVariable("RALLENEX_SPOOL", Spool);
            // Binding port 0 lets the OS pick a free port; the listener is stopped at once so the
            // server can bind that same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string dll = Path.Combine(Root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServerStandIn.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {port} \"{dbFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Also disposes on process exit, so the server is killed and the file deleted when the
            // host shuts down.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
            string line;
            // Waits for the ready line; if standard output ends first, line is null and the next
            // assertion fails instead of connecting to nothing.
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            Assert.NotNull(line);
            // conStr is set before BllGiris is created, so openDatabaseMetod connects to the new
            // server.
            BaseRepository.conStr = $"Data Source=127.0.0.1,{port};Initial Catalog=RalleNex;User ID=sa;Password=RalleNex;";
            var open = new BllGiris().openDatabaseMetod();
            // Allows 120000 ms, two minutes, for firstrun.sql; a timeout and a false result both
            // fail the fixture.
            Assert.True(open.Wait(120000) && open.Result, "firstrun.sql and the connection test");
        }

        static string FindRoot()
        {
            // Walks up from the test binaries' folder to the one holding RalleNex.slnx, which the
            // stubs path is built from.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "RalleNex.slnx"))) dir = dir.Parent;
            return dir.FullName;
        }

        public void Dispose()
        {
            // Only a live process is killed, and WaitForExit makes sure the server has ended
            // before its database file is deleted.
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
            File.Delete(dbFile);
        }
    }

    /// <summary>
    /// xUnit creates one StandIn for all classes marked [Collection("db")] and disposes it after
    /// the last of them; those tests share the database and do not run in parallel with one
    /// another.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<StandIn> { }

    /// <summary>Runs window code on one thread with a message loop, as the program's own UI thread.</summary>
    public static class Ui
    {
        static Control host;

        /// <summary>
        /// The first call starts the thread and blocks on ready until host exists; host.Invoke then
        /// runs work on that thread, returns its result and rethrows its exception on the caller.
        /// </summary>
        public static T Run<T>(Func<T> work)
        {
            if (host == null)
            {
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    host = new Control();
                    host.CreateControl();
                    ready.Set();
                    // Application.Run without a form keeps the loop alive for the life of the
                    // process; IsBackground lets the process end anyway.
                    Application.Run();
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            return (T)host.Invoke(work);
        }

        public static void Run(Action work) => Run<object>(() => { work(); return null; });

        /// <summary>Lets queued window messages run (timers, BeginInvoke) for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            // DoEvents runs on the UI thread through Run while the caller sleeps 20 ms between
            // rounds, so Pump(0) runs nothing.
            while (DateTime.Now < until) { Run(Application.DoEvents); Thread.Sleep(20); }
        }
    }
}
