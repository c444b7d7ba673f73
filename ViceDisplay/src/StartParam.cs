/*
 * Holds process-wide start-up values for the display program: product version, database connection
 * strings, store, stock group, till and cashier numbers, the owning process, inter-process channel
 * names, and configuration file paths. All state lives in static fields, so every part of the
 * process sees the same values for its whole lifetime. The string setters ignore null and empty
 * input and store the rest trimmed, and ProcessId ignores negatives, so a later assignment only
 * replaces a value when it passes these checks.
 */
using System;

namespace ViceDisplay {
    /// <summary>
    /// 启动参数
    /// </summary>
    public static class StartParam {
        /// <summary>
        /// 产品版本
        /// (默认值：ZM9)
        /// </summary>
        public static ProductVerType ProductVer {
            get {
                return _productVer;
            }
            // Accepts any value with no check, unlike the other setters.
            set {
                _productVer = value;
            }
        }
        /// <summary>
        /// 服务器数据库连接字符串
        /// (默认值：空字符串)
        /// </summary>
        public static string ServerConnStr {
            get {
                return _serverConnStr;
            }
            set {
                // Only null and empty strings are rejected; a whitespace-only value passes this
                // check and is stored as an empty string after trimming, so "  " clears the value
                // while null leaves it.
                if (!string.IsNullOrEmpty(value)) {
                    _serverConnStr = value.Trim();
                }
            }
        }
        /// <summary>
        /// 本地服务器数据库连接字符串
        /// (默认值：空字符串)
        /// </summary>
        public static string LocalConnStr {
            get {
                return _localConnStr;
            }
            set {
                // Follows the same rule as ServerConnStr: null or empty keeps the old value, and
                // whitespace alone stores an empty string.
                if (!string.IsNullOrEmpty(value)) {
                    _localConnStr = value.Trim();
                }
            }
        }
        /// <summary>
        /// 门店号
        /// (默认值：空字符串)
        /// </summary>
        public static string BranchNo {
            get {
                return _branchNo;
            }
            set {
                // The store, stock group, till and cashier setters all use this untrimmed
                // emptiness test.
                if (!string.IsNullOrEmpty(value)) {
                    _branchNo = value.Trim();
                }
            }
        }
        /// <summary>
        /// 柜组号
        /// (默认值：空字符串)
        /// </summary>
        public static string StockNo {
            get {
                return _stockNo;
            }
            set {
                if (!string.IsNullOrEmpty(value)) {
                    _stockNo = value.Trim();
                }
            }
        }
        /// <summary>
        /// 收银机号
        /// (默认值：空字符串)
        /// </summary>
        public static string PosId {
            get {
                return _posId;
            }
            set {
                if (!string.IsNullOrEmpty(value)) {
                    _posId = value.Trim();
                }
            }
        }
        /// <summary>
        /// 收银员号
        /// (默认值：空字符串)
        /// </summary>
        public static string OperId {
            get {
                return _operId;
            }
            set {
                if (!string.IsNullOrEmpty(value)) {
                    _operId = value.Trim();
                }
            }
        }
        /// <summary>
        /// 进程ID
        /// (默认值：-1)
        /// </summary>
        public static int ProcessId {
            get {
                return _processId;
            }
            set {
                // Values below zero are ignored, so -1 remains only while no valid ID has been
                // assigned; 0 is accepted.
                if (value > -1) {
                    _processId = value;
                }
            }
        }
        /// <summary>
        /// 进程名称
        /// (默认值：空字符串)
        /// </summary>
        public static string ProcessName {
            get {
                return _processName;
            }
            set {
                if (!string.IsNullOrEmpty(value)) {
                    _processName = value.Trim();
                }
            }
        }
        /// <summary>
        /// 进程间通信的服务器端Uri
        /// (默认值：空字符串)
        /// </summary>
        public static string IpcServerUri {
            get {
                return _ipcServerUri;
            }
            set {
                // Unlike the setters above, this one tests the trimmed value, so whitespace-only
                // input is ignored and the previous URI is kept.
                if (value != null && !string.IsNullOrEmpty(value.Trim())) {
                    _ipcServerUri = value.Trim();
                }
            }
        }
        /// <summary>
        /// 进程间通信的PortName
        /// (默认值：空字符串)
        /// </summary>
        public static string IpcPortName {
            get {
                return _ipcPortName;
            }
            set {
                // Uses the same trimmed test as IpcServerUri, so a blank port name never replaces
                // a set one.
                if (value != null && !string.IsNullOrEmpty(value.Trim())) {
                    _ipcPortName = value.Trim();
                }
            }
        }
        /// <summary>
        /// 副屏显示参数XML文件路径
        /// (默认值：空字符串)
        /// </summary>
        public static string XmlFilePath {
            get {
                return _xmlFilePath;
            }
            set {
                // Null or empty keeps the previous path; whitespace alone passes and is stored as
                // an empty path after trimming.
                if (!string.IsNullOrEmpty(value)) {
                    _xmlFilePath = value.Trim();
                }
            }
        }
        /// <summary>
        /// 设备配置文件(cs.ini)的路径
        /// (默认值：空字符串)
        /// </summary>
        public static string IniFilePath {
            get {
                return _iniFilePath;
            }
            set {
                // Uses the untrimmed emptiness test like XmlFilePath, so whitespace alone stores
                // an empty path.
                if (!string.IsNullOrEmpty(value)) {
                    _iniFilePath = value.Trim();
                }
            }
        }

        /// <summary>
        /// 产品版本
        /// (默认值：ZM9)
        /// </summary>
        static ProductVerType _productVer = ProductVerType.ZM9;
        /// <summary>
        /// 服务器数据库连接字符串
        /// (默认值：空字符串)
        /// </summary>
        static string _serverConnStr = string.Empty;
        /// <summary>
        /// 本地服务器数据库连接字符串
        /// (默认值：空字符串)
        /// </summary>
        static string _localConnStr = string.Empty;
        /// <summary>
        /// 门店号
        /// (默认值：空字符串)
        /// </summary>
        static string _branchNo = string.Empty;
        /// <summary>
        /// 柜组号
        /// (默认值：空字符串)
        /// </summary>
        static string _stockNo = string.Empty;
        /// <summary>
        /// 收银机号
        /// (默认值：空字符串)
        /// </summary>
        static string _posId = string.Empty;
        /// <summary>
        /// 收银员号
        /// (默认值：空字符串)
        /// </summary>
        static string _operId = string.Empty;
        /// <summary>
        /// 进程ID
        /// (默认值：-1)
        /// </summary>
        static int _processId = -1;
        /// <summary>
        /// 进程名称
        /// (默认值：空字符串)
        /// </summary>
        static string _processName = string.Empty;
        /// <summary>
        /// 进程间通信的服务器端Uri
        /// (默认值：空字符串)
        /// </summary>
        static string _ipcServerUri = string.Empty;
        /// <summary>
        /// 进程间通信的PortName
        /// (默认值：空字符串)
        /// </summary>
        static string _ipcPortName = string.Empty;
        /// <summary>
        /// 副屏配置参数XML文件路径
        /// (默认值：空字符串)
        /// </summary>
        static string _xmlFilePath = string.Empty;
        /// <summary>
        /// 设备配置文件(cs.ini)路径
        /// (默认值：空字符串)
        /// </summary>
        static string _iniFilePath = string.Empty;
    }
}
