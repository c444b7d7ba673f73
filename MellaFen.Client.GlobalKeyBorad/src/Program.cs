using System;
using System.Windows.Forms;

namespace MellaFen.Client.GlobalKeyBorad
{
    static class Program
    {
        /// <summary>
        /// args[0] is the keyboard's position "x,y"; FrmKeyBoard keeps the designer's when it
        /// can't read it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmKeyBoard(args));
            // Ends the receiving loop with the form: Mono would abort it on its way out, and its
            // catch would then hold the process open with a message box.
            Environment.Exit(0);
        }
    }
}
