using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MellaFen.Tests
{
    /// <summary>
    /// A program of this project run under mono as a child process, its output read line by line.
    /// </summary>
    sealed class Child : IDisposable
    {
        public readonly Process Process;
        private readonly BlockingCollection<string> _lines = new BlockingCollection<string>();

        public Child(string exe, string args)
        {
            Process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(TestUtil.Dir, exe) + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = TestUtil.Dir
            });
            Process.OutputDataReceived += (s, e) => { if (e.Data != null) _lines.Add(e.Data); };
            Process.BeginOutputReadLine();
        }

        /// <summary>
        /// Sends a line to the child's input and returns the next line it prints.
        /// </summary>
        public string Say(string line)
        {
            Process.StandardInput.WriteLine(line);
            return Next();
        }

        public string Next()
        {
            string line;
            return _lines.TryTake(out line, 20000) ? line : null;
        }

        public void Dispose()
        {
            if (!Process.HasExited) Process.Kill();
        }
    }

    static class TestUtil
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        public static bool WaitUntil(Func<bool> condition, int milliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        public static string Xdotool(string args)
        {
            var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Raises a control's protected On… event method, as a click or a mouse move on it would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);

        /// <summary>
        /// What native code prints on standard output while the action runs.
        /// </summary>
        public static string NativeOutput(Action action)
        {
            string path = Path.GetTempFileName();
            int saved = dup(1), file = open(path, 1);
            dup2(file, 1);
            close(file);
            try
            {
                action();
            }
            finally
            {
                dup2(saved, 1);
                close(saved);
            }
            return File.ReadAllText(path);
        }
    }
}
