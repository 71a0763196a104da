using System;
using System.Windows.Forms;

namespace PokerNoteApp
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The DPI mode must be set before any window is created.
#if NET5_0_OR_GREATER
            Application.SetHighDpiMode(HighDpiMode.PerMonitorV2);
#endif
            AppDomain.CurrentDomain.SetData("BaseDirectory", AppDomain.CurrentDomain.BaseDirectory);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Paths are initialised only when activated; the activation form runs without them.
            if (BusinessTools.LicenseManagerPlus.IsActivated())
            { PokerNoteUI.AppPaths.Initialize(); Application.Run(new PokerNoteUI.frmPlayers()); }
            else
            { Application.Run(new PokerNoteUI.ActivationForm()); }
        }
    }
}
