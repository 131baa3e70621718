using System;
using System.Windows.Forms;

namespace NoahBSOtherEnd
{
    static class Program
    {
        /// <summary>
        /// The program's start: log4net from the config file, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            // Under Mono a WCF call made on a thread with the Windows Forms synchronization context
            // can wait on that same thread until it times out: the UI thread keeps none.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
