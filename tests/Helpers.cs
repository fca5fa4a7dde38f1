/*
 * Shared test fixtures. Repo finds the repository root and reads, writes and invokes members by
 * reflection. Unit and Mic run python scripts from the stubs folder as child processes. App shows
 * and drives the main window, and Dialogs and NativeStdout wrap an action to close modal windows
 * or to capture native output. Tests create Unit, Mic and App in using blocks, so processes are
 * killed and the window is closed even when an assertion fails.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WelviTor;
using Xunit;

// The program keeps its connection, settings and views in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalbetor.Tests
{
    static class Repo
    {
        /// <summary>
        /// Walks up from the test binary's folder until one holds stubs/controlunit.py, then
        /// resolves relative against it; if no ancestor has that file, Parent ends at null and the
        /// loop throws.
        /// </summary>
        public static string Path(string relative)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(System.IO.Path.Combine(dir.FullName, "stubs", "controlunit.py")))
                dir = dir.Parent;
            return System.IO.Path.Combine(dir.FullName, relative);
        }

        /// <summary>
        /// Searches each type up the chain with DeclaredOnly, so private fields declared in a base
        /// class are found too; static fields match as well, and GetValue then ignores o.
        /// </summary>
        public static object Get(object o, string field)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static T Get<T>(object o, string field) => (T)Get(o, field);

        /// <summary>
        /// Looks only at instance fields visible on the runtime type, so unlike Get it does not
        /// find a private field declared in a base class.
        /// </summary>
        public static void Set(object o, string field, object value) =>
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);

        public static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>The control-unit stand-in on a serial link that Mono lists; collects what it prints.</summary>
    sealed class Unit : IDisposable
    {
        public const string Link = "/dev/ttyUSB9";
        readonly Process process;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public Unit()
        {
            process = Process.Start(new ProcessStartInfo("python3", Repo.Path("stubs/controlunit.py") + " " + Link)
            { UseShellExecute = false, RedirectStandardOutput = true });
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // Blocks up to 5 s for the first line, so the link exists before a test uses it; a
            // timeout yields null, which fails the check too.
            Assert.StartsWith("listening", Next());
        }

        /// <summary>
        /// Each line is taken once, so lines one call consumes are gone for the next.
        /// </summary>
        string Next(int ms = 5000) => lines.TryTake(out var line, ms) ? line : null;

        /// <summary>The next count lines that start with prefix; others are skipped.</summary>
        public List<string> Lines(string prefix, int count, int ms = 5000)
        {
            // Stops at the first timeout, so the list can be short: count 1 with ms 1000 and
            // nothing printed returns an empty list after one second.
            var result = new List<string>();
            string line;
            while (result.Count < count && (line = Next(ms)) != null)
                if (line.StartsWith(prefix)) result.Add(line);
            return result;
        }

        public void Dispose()
        {
            // The script has exited before its link file is deleted.
            process.Kill();
            process.WaitForExit();
            File.Delete(Link);
        }
    }

    /// <summary>The microphone stand-in: a feeder playing a tone into the FIFO that asound.conf reads.</summary>
    sealed class Mic : IDisposable
    {
        readonly Process process;

        public Mic(int hertz)
        {
            string fifo = Path.Combine(Path.GetTempPath(), "mic" + Guid.NewGuid().ToString("N"));
            // The script creates the FIFO; polling every 20 ms, with no time limit, keeps MIC_FIFO
            // from naming a path that is not there yet.
            process = Process.Start(new ProcessStartInfo("python3", Repo.Path("stubs/micfeeder.py") + " " + fifo + " " + hertz) { UseShellExecute = false });
            while (!File.Exists(fifo)) System.Threading.Thread.Sleep(20);
            Environment.SetEnvironmentVariable("MIC_FIFO", fifo);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MIC_FIFO", null);
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>The main window, shown, as the program starts it.</summary>
    sealed class App : IDisposable
    {
        public readonly MainView View = new MainView();

        public App()
        {
            View.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field) => Repo.Get<T>(View, field);

        /// <summary>Handles the window's messages for ms milliseconds.</summary>
        public void Pump(int ms)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; System.Threading.Thread.Sleep(10))
                Application.DoEvents();
        }

        /// <summary>
        /// The tab is selected before runner changes; the sequence tests pass 2 and the sound tests
        /// 3.
        /// </summary>
        public void Run(int tab, bool running)
        {
            Get<TabControl>("activeViewTab").SelectedIndex = tab;
            Get<CheckBox>("runner").Checked = running;
        }

        public void Dispose() => View.Close();
    }

    static class Dialogs
    {
        /// <summary>Runs action and closes each modal window it opens; returns their titles.</summary>
        public static List<string> Closed(Action action)
        {
            var titles = new List<string>();
            // A Windows Forms timer ticks on the UI thread; a modal dialog opened by action runs
            // its own message loop, so the tick fires there and closing the dialog lets action
            // continue.
            var close = new Timer { Interval = 200 };
            close.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    titles.Add(open.Text);
                    open.Close();
                }
            };
            close.Start();
            // Stopped even when action throws, so it cannot close dialogs in later tests.
            try { action(); }
            finally { close.Stop(); }
            return titles;
        }
    }

    static class NativeStdout
    {
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>What native code writes to file descriptor 1 while action runs.</summary>
        public static string Capture(Action action)
        {
            string path = Path.GetTempFileName();
            using (var file = new FileStream(path, FileMode.Create))
            {
                int saved = dup(1);
                // Points descriptor 1 at the temp file; the stream handle serves as the descriptor
                // on Unix-like systems.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
                // Restored before the FileStream closes, so descriptor 1 never refers to a closed
                // file.
                try { action(); }
                finally { dup2(saved, 1); close(saved); }
            }
            return File.ReadAllText(path);
        }
    }
}
