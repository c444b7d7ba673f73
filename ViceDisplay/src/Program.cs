/*
 * Starts the WinForms display from command-line arguments. Main requires nine non-blank arguments,
 * with the seventh a non-negative integer. It then fills the static StartParam settings: database
 * and configuration paths from the product code in the first argument, and connection, branch,
 * store, POS, operator, process and IPC values from the rest. Only after every setting is assigned
 * does it run FrmMain. Any exception during startup, or while the form runs, is written to the
 * error log.
 */
using System;
using System.Windows.Forms;

namespace ViceDisplay
{
    static class Program
    {
        [STAThread]
        static void Main(params string[] args)
        {
            try
            {
                #region 参数检验
                // Any missing, null or whitespace-only value among the first nine arguments makes
                // the process exit silently with nothing logged. Extra arguments are accepted and
                // ignored.
                if (args == null || args.Length < 9 || args[0] == null || string.IsNullOrEmpty(args[0].Trim())
                    || args[1] == null || string.IsNullOrEmpty(args[1].Trim()) || args[2] == null || string.IsNullOrEmpty(args[2].Trim())
                    || args[3] == null || string.IsNullOrEmpty(args[3].Trim()) || args[4] == null || string.IsNullOrEmpty(args[4].Trim())
                    || args[5] == null || string.IsNullOrEmpty(args[5].Trim()) || args[6] == null || string.IsNullOrEmpty(args[6].Trim()) || args[7] == null || string.IsNullOrEmpty(args[7].Trim()) || args[8] == null || string.IsNullOrEmpty(args[8].Trim()))
                {
                    return;
                }
                int processId = -1;
                // The seventh argument must parse as an int of 0 or more; text such as "abc" or
                // "-1" also ends the process silently.
                if (!int.TryParse(args[6].Trim(), out processId) || processId < 0)
                {
                    return;
                }
                #endregion

                // These are set before the switch as defaults: the item.db connection string and
                // the settings XML path apply unless a product case replaces them.
                StartParam.LocalConnStr = "Data Source=" + System.IO.Path.Combine(Application.StartupPath, @"item.db") + ";Emulator=True;Encoding=UTF8;";
                StartParam.XmlFilePath = System.IO.Path.Combine(Application.StartupPath, "ViceSetting.xml");

                #region 赋值
                // Product codes match after trimming and upper-casing, so " zm9 " selects ZM9. An
                // unknown code leaves ProductVer and IniFilePath as StartParam already holds them.
                switch (args[0].Trim().ToUpper())
                {
                    case "ZM9":
                        StartParam.ProductVer = ProductVerType.ZM9;
                        StartParam.IniFilePath = System.IO.Path.Combine(Application.StartupPath, @"zm9.ini");
                        break;
                    case "BALV3":
                        StartParam.ProductVer = ProductVerType.BALV3;
                        StartParam.IniFilePath = System.IO.Path.Combine(Application.StartupPath, @"zmbal3.ini");
                        break;
                    case "FSV9":
                        StartParam.ProductVer = ProductVerType.FSV9;
                        StartParam.IniFilePath = System.IO.Path.Combine(Application.StartupPath, @"zm9.ini");
                        break;
                    case "YYTV3":
                        StartParam.ProductVer = ProductVerType.YYTV3;
                        StartParam.IniFilePath = System.IO.Path.Combine(Application.StartupPath, @"yyt3.ini");
                        break;
                    case "BAKEV9":
                        StartParam.ProductVer = ProductVerType.BAKEV9;
                        StartParam.IniFilePath = System.IO.Path.Combine(Application.StartupPath, @"bak9.ini");
                        break;
                    case "TDLS":
                        // TDLS and TDCY use their own database under AppData and do not assign
                        // IniFilePath.
                        StartParam.LocalConnStr = "Data Source=" + System.IO.Path.Combine(Application.StartupPath, @"AppData\cloudpos.db") + ";Emulator=True;Encoding=UTF8;";
                        StartParam.ProductVer = ProductVerType.TDLS;
                        break;
                    case "TDCY":
                        StartParam.LocalConnStr = "Data Source=" + System.IO.Path.Combine(Application.StartupPath, @"AppData\cloudCY.db") + ";Emulator=True;Encoding=UTF8;";
                        StartParam.ProductVer = ProductVerType.TDCY;
                        break;
                    case "HBPOSEV9":
                        // This case and the later ones that clear LocalConnStr replace the item.db
                        // default with an empty string.
                        StartParam.LocalConnStr = "";
                        StartParam.IniFilePath = "";
                        StartParam.ProductVer = ProductVerType.HBPOSEV9;
                        break;
                    case "EBEAUTY5":
                        StartParam.LocalConnStr = "";
                        StartParam.IniFilePath = System.IO.Path.Combine(Application.StartupPath, @"BeautyPOS.ini");
                        StartParam.ProductVer = ProductVerType.EBEAUTY5;
                        break;
                    case "ISSYYTPROV3":
                        StartParam.LocalConnStr = "";
                        StartParam.ProductVer = ProductVerType.ISSYYTPROV3;
                        break;
                    case "STOREV8":
                        StartParam.LocalConnStr = "";
                        StartParam.IniFilePath = System.IO.Path.Combine(Application.StartupPath, @"storev8.ini");
                        StartParam.ProductVer = ProductVerType.STOREV8;
                        break;
                    case "SXPOS8":
                        StartParam.LocalConnStr = "";
                        StartParam.IniFilePath = System.IO.Path.Combine(Application.StartupPath, @"sxposv8.ini");
                        StartParam.ProductVer = ProductVerType.SXPOS8;
                        break;
                    case "ESHOP5":
                        StartParam.LocalConnStr = "";
                        StartParam.IniFilePath = "";
                        StartParam.ProductVer = ProductVerType.ESHOP5;
                        break;
                    default:
                        break;
                }
                // These values are stored exactly as passed, untrimmed, even though validation
                // trimmed them.
                StartParam.ServerConnStr = args[1]; //数据库连接字符串
                StartParam.BranchNo = args[2];      //分公司
                StartParam.StockNo = args[3];       //门店
                StartParam.PosId = args[4];         //收银机号
                StartParam.OperId = args[5];        //收银员

                StartParam.ProcessId = processId;
                StartParam.ProcessName = args[7];   //主进程名

                StartParam.IpcPortName = args[8];
                // Built from the trimmed process id, process name, branch and POS values joined
                // without separators: id 1234, name pos, branch 01 and POS 002 give 1234pos01002.
                StartParam.IpcServerUri = processId.ToString() + args[7].Trim() + args[2].Trim() + args[4].Trim();
                #endregion

                // Visual styles and the text rendering default must be set before the first form
                // is created, so these calls come before Application.Run.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmMain());
            }
            catch (Exception ex)
            {
                // This handler covers both argument handling and the whole run of FrmMain; after
                // logging, Main returns and the process ends.
                LogWriter.WriteErrLog(ex);
            }
        }
    }
}
