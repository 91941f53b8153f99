/*
 * Starts the app: it sets the thread culture from FormMain._currentCulture, shows the FormCover
 * window, and warns if the runtime major version is below 2. It then runs FormMain until that
 * window closes, and afterwards calls FormMain.encrypt and may start updatePatch.exe.
 */
using System;
using System.Windows.Forms;
using Lottery.Properties;
using System.Diagnostics;
using System.Resources;
using System.Threading;

namespace Lottery
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both cultures are set before any form is created, so resource strings and formatting
            // follow FormMain._currentCulture.
            System.Threading.Thread.CurrentThread.CurrentCulture = FormMain._currentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = FormMain._currentCulture;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FormMain._formCover = new FormCover();
            FormMain._formCover.Show();

            if (Environment.Version.Major < 2)
            {
                MessageBox.Show(Lottery.Properties.Resources.mbxLowFrameworkVersion);
                CommonLib.visitHypelinkWithDefaultBrowser(Lottery.Properties.Resources.obberioFrameworkPage);
            }
            // This call blocks until FormMain closes, so encrypt and the update check below run
            // only after the UI has exited.
            Application.Run(new FormMain());
            FormMain.encrypt();		//对数据库加密
            if (FormMain.runUpdate[0] == "true")
                Process.Start("updatePatch.exe");
        }
    }
}
