// Stand-in for the main POS program, a host that is not part of this project. It does the POS's
// part for the two helper programs: starts the customer display (ViceDisplay.exe) with its nine
// arguments and feeds it the sale over IPC, and drives the keyboard helper through
// KeyBoardManager. Commands are read from standard input, one per line:
//   line NAME PRICE QTY [AFFIX] [PICTURE]   add a sale line and send the sale
//   weight TEXT                             send the weight text
//   end                                     end the sale (the display's list clears)
//   kb start X,Y | kb move X,Y | kb hide | kb show | kb end
//   quit (or end of input)                  exit; the display follows
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using MellaFen.Client.GlobalKeyBorad;
using ViceDisplay;

namespace PosStandIn
{
    static class Program
    {
        /// <summary>
        /// args: PRODUCT SERVERCONN, the POS's edition and its server database.
        /// </summary>
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: PosStandIn.exe PRODUCT SERVERCONN");
                return;
            }
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Process self = Process.GetCurrentProcess();
            string port = "ViceDisplay" + self.Id;
            string uri = string.Format("ipc://{0}/{1}{2}{3}{4}", port, self.Id, self.ProcessName, "01", "001");
            string display = string.Format("\"{0}\" \"{1}\" 01 0001 001 1001 {2} {3} {4}", args[0], args[1], self.Id, self.ProcessName, port);
            Process.Start(new ProcessStartInfo(Path.Combine(dir, "ViceDisplay.exe"), display) { UseShellExecute = false });
            Console.WriteLine("display: ViceDisplay.exe " + display);

            var lines = new List<ViceItem>();
            string input;
            while ((input = Console.ReadLine()) != null && input.Trim() != "quit")
            {
                string[] p = input.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (p.Length == 0)
                    {
                        continue;
                    }
                    if (p[0] == "kb")
                    {
                        Console.WriteLine(Keyboard(dir, p));
                        continue;
                    }
                    var cmd = new ViceCMD();
                    if (p[0] == "line")
                    {
                        decimal price = decimal.Parse(p[2], CultureInfo.InvariantCulture), qty = decimal.Parse(p[3], CultureInfo.InvariantCulture);
                        lines.Add(new ViceItem { Name = p[1], Price = price, Qty = qty, Amount = price * qty, Affix = p.Length > 4 ? p[4] : null, PicPath = p.Length > 5 ? p[5] : null });
                        decimal total = 0;
                        lines.ForEach(f => total += f.Amount);
                        cmd = new ViceCMD { CMDType = 1, Items = new List<ViceItem>(lines), TotalAmt = total };
                    }
                    else if (p[0] == "weight")
                    {
                        cmd = new ViceCMD { CMDType = 2, CMDValue = input.Trim().Substring(6).Trim() };
                    }
                    else if (p[0] == "end")
                    {
                        lines.Clear();
                        cmd = new ViceCMD { CMDType = 3 };
                    }
                    else
                    {
                        Console.WriteLine("unknown command");
                        continue;
                    }
                    var vice = (ViceObject)Activator.GetObject(typeof(ViceObject), uri);
                    Console.WriteLine("display: " + vice.Send(cmd) + (cmd.CMDType == 1 ? " total " + cmd.TotalAmt : ""));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }
        }

        private static string Keyboard(string dir, string[] p)
        {
            KeyBoardManager manager = KeyBoardManager.GetKeyBoardManager();
            switch (p[1])
            {
                case "start":
                    return "keyboard: InitKeyBoard " + manager.InitKeyBoard(dir, p[2]);
                case "move":
                    return "keyboard: Send " + manager.Send(new KeyBoardCMD { CMDType = 1, CMDValue = p[2] });
                case "hide":
                case "show":
                    return "keyboard: Send " + manager.Send(new KeyBoardCMD { CMDType = 2, CMDValue = p[1] });
                case "end":
                    manager.Dispose();
                    return "keyboard: Dispose";
            }
            return "unknown command";
        }
    }
}
