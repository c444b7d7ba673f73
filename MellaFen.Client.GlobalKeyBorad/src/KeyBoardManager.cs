/*
 * Starts a separate keyboard helper executable, sends it commands over .NET Remoting, and stops it
 * again. One shared instance comes from GetKeyBoardManager. InitKeyBoard launches the process and
 * keeps it in _kbProcess, Send pushes a KeyBoardCMD to the KeyBoardObject published at the fixed
 * IPC URI, and Dispose kills and releases the process. Send does not use _kbProcess, so it can be
 * called before InitKeyBoard and just returns false if the call fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MellaFen.Client.GlobalKeyBorad
{
    public class KeyBoardManager
    {
        /// <summary>
        /// Held by IsOn and InitKeyBoard, so IsOn waits while a launch is in progress and then sees
        /// its outcome.
        /// </summary>
        private object _kbProcessLock = new object();

        private string _ipcPortName = string.Empty;

        /// <summary>
        /// Remoting address of the helper's keyboard object; Send builds a new proxy to it on every
        /// call.
        /// </summary>
        private string _serverUri = "ipc://KeyboardServer/KeyboardObject";

        private static KeyBoardManager _keyBoardManager;

        private Process _kbProcess;

        /// <summary>
        /// Creates the shared instance on the first call. If the constructor throws, null is
        /// returned and creation is tried again on the next call, so callers must check for null.
        /// </summary>
        public static KeyBoardManager GetKeyBoardManager()
        {
            if (_keyBoardManager == null)
            {
                try
                {
                    _keyBoardManager = new KeyBoardManager();
                }
                catch (Exception)
                {
                    _keyBoardManager = null;
                }
            }
            return _keyBoardManager;
        }

        public bool IsOn
        {
            get
            {
                bool result = false;
                // True from a successful InitKeyBoard until Dispose clears the field; it does not
                // check whether that process is still running.
                lock (_kbProcessLock)
                {
                    result = _kbProcess != null;
                }
                return result;
            }
        }

        /// <summary>
        /// Returns 0 when the helper was started, 1 for a null or empty startupPath, 3 if building
        /// or checking the path throws, and 4 if starting throws. If the exe is not found in
        /// startupPath, nothing is started and 0 is still returned.
        /// </summary>
        public int InitKeyBoard(string startupPath, string param)
        {
            var result = 0;
            if (string.IsNullOrEmpty(startupPath))
            {
                result = 1;
            }
            else
            {
                try
                {
                    var exePath = Path.Combine(startupPath, "MellaFen.Client.GlobalKeyBorad.exe");
                    if (File.Exists(exePath))
                    {
                        var stringBuilder = new StringBuilder();
                        stringBuilder.Append("\"");
                        // Wraps param in quotes and escapes inner quotes so the helper receives
                        // one argument, e.g. a"b becomes "a\"b"; backslashes before a quote or at the
                        // end are doubled, e.g. C:\dir\ becomes "C:\dir\\". A null param gives "".
                        stringBuilder.Append(param == null ? null : Regex.Replace(param, @"(\\*)(""|$)", "$1$1$2").Replace("\"", "\\\""));
                        stringBuilder.Append("\"");
                        lock (_kbProcessLock)
                        {
                            try
                            {
                                _kbProcess = new Process();
                                _kbProcess.StartInfo = new ProcessStartInfo(exePath, stringBuilder.ToString());
                                _kbProcess.Start();
                            }
                            catch (Exception)
                            {
                                result = 4;
                                try
                                {
                                    // Kills a process that may have partly started; any error from
                                    // Kill is ignored so result stays 4.
                                    _kbProcess.Kill();
                                }
                                catch
                                {
                                }
                                // Clearing the field keeps IsOn false after a failed start.
                                _kbProcess = null;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    result = 3;
                }
            }
            return result;
        }

        public bool Send(KeyBoardCMD cmd)
        {
            var sent = false;
            try
            {
                // GetObject only builds a proxy; the helper is first contacted by the Send call
                // below, so an absent helper shows up as an exception there.
                var keyBoardObject = (KeyBoardObject)Activator.GetObject(typeof(KeyBoardObject), _serverUri);
                keyBoardObject.Send(cmd);
                // True means the remote call completed; the bool returned by KeyBoardObject.Send
                // is not used, so a null cmd still gives true.
                sent = true;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                // This and any other exception both leave sent false.
                sent = false;
            }
            catch (Exception)
            {
            }
            return sent;
        }

        /// <summary>
        /// Kills the first process with the helper's name, then the tracked one. Errors are
        /// swallowed, the Process objects are released and _kbProcess is always cleared.
        /// </summary>
        public void Dispose()
        {
            // Starts empty so the release loop below can run even when no process list was taken
            // or GetProcesses threw.
            var processes = new Process[0];
            try
            {
                if (_kbProcess != null)
                {
                    // The system-wide search happens only while a process is tracked.
                    processes = Process.GetProcesses();
                    foreach (var process in processes)
                    {
                        if (!(process.ProcessName == "MellaFen.Client.GlobalKeyBorad"))
                        {
                            continue;
                        }
                        for (var i = 0; i < process.Threads.Count; i++)
                        {
                            process.Threads[i].Dispose();
                        }
                        process.Kill();
                        break;
                    }
                    _kbProcess.Kill();
                }
            }
            catch
            {
            }
            // Every Process returned by GetProcesses is released, not just the matching one.
            foreach (var process in processes)
            {
                process.Dispose();
            }
            if (_kbProcess != null)
            {
                _kbProcess.Dispose();
            }
            _kbProcess = null;
        }
    }
}
