using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MellaFen.Client.GlobalKeyBorad
{
    /// <summary>
    /// Use GetKeyBoardManager to share one instance; it returns null if construction throws.
    /// </summary>
    public class KeyBoardManager
    {
        private object _kbProcessLock = new object();

        private string _ipcPortName = string.Empty;

        private string _serverUri = "ipc://KeyboardServer/KeyboardObject";

        private static KeyBoardManager _keyBoradManager;

        private Process _kbProcess;

        public static KeyBoardManager GetKeyBoardManager()
        {
            if (_keyBoradManager == null)
            {
                try
                {
                    _keyBoradManager = new KeyBoardManager();
                }
                catch (Exception)
                {
                    _keyBoradManager = null;
                }
            }
            return _keyBoradManager;
        }

        /// <summary>
        /// True while a Process object is held, whether or not the helper is still running.
        /// </summary>
        public bool IsOn
        {
            get
            {
                bool result = false;
                lock (_kbProcessLock)
                {
                    result = _kbProcess != null;
                }
                return result;
            }
        }

        /// <summary>
        /// Returns 0 when started and also when the helper exe is absent, 1 for an empty
        /// startupPath, 3 for an unexpected error, and 4 when Process.Start fails.
        /// </summary>
        public int InitKeyBoard(string startupPath, string param)
        {
            var num = 0;
            if (string.IsNullOrEmpty(startupPath))
            {
                num = 1;
            }
            else
            {
                try
                {
                    var text = Path.Combine(startupPath, "MellaFen.Client.GlobalKeyBorad.exe");
                    if (File.Exists(text))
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
                                _kbProcess.StartInfo = new ProcessStartInfo(text, stringBuilder.ToString());
                                _kbProcess.Start();
                            }
                            catch (Exception)
                            {
                                num = 4;
                                try
                                {
                                    // Kills a process that may have partly started; any error from
                                    // Kill is ignored so num stays 4.
                                    _kbProcess.Kill();
                                }
                                catch
                                {
                                }
                                _kbProcess = null;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    num = 3;
                }
            }
            return num;
        }

        /// <summary>
        /// Returns true only when the remote call completed; false when the helper is not listening
        /// or the call throws.
        /// </summary>
        public bool Send(KeyBoardCMD cmd)
        {
            var flag = false;
            try
            {
                // Only builds a proxy; the IPC channel is first contacted by the Send call below.
                var keyBoardObject = (KeyBoardObject)Activator.GetObject(typeof(KeyBoardObject), _serverUri);
                keyBoardObject.Send(cmd);
                flag = true;
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                var message = ex.Message;
                flag = false;
            }
            catch (Exception ex2)
            {
                var message2 = ex2.Message;
            }
            return flag;
        }

        /// <summary>
        /// Kills the first process with the helper's name, then the tracked one. Errors are
        /// swallowed, the Process objects are released and _kbProcess is always cleared.
        /// </summary>
        public void Dispose()
        {
            var array = new Process[0];
            try
            {
                if (_kbProcess != null)
                {
                    array = Process.GetProcesses();
                    foreach (var item in array)
                    {
                        if (!(item.ProcessName == "MellaFen.Client.GlobalKeyBorad"))
                        {
                            continue;
                        }
                        for (var i = 0; i < item.Threads.Count; i++)
                        {
                            item.Threads[i].Dispose();
                        }
                        item.Kill();
                        break;
                    }
                    _kbProcess.Kill();
                }
            }
            catch
            {
            }
            foreach (var item in array)
            {
                item.Dispose();
            }
            if (_kbProcess != null)
            {
                _kbProcess.Dispose();
            }
            _kbProcess = null;
        }
    }
}
