using ScreenOCR.Helper;
using System;
using System.Windows.Forms;

namespace ScreenOCR
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            DevMate.InitiateDevMate();
            DevMate.InitiateDevMateUpdate();
            DevMate.InitiateDevLog();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
