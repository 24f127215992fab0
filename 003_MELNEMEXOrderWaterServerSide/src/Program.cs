using System;
using System.Windows.Forms;

namespace MELNEMEX.OrderWater.ServerSide
{
    static class Program
    {
        /// <summary>
        /// 登录成功后显示主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Under Mono a WCF reply waits on the UI thread's WinForms context while that thread blocks on the call: install none.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (FrmLogin login = new FrmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Portal.gc.MainDialog = new MainForm();
            Application.Run(Portal.gc.MainDialog);
        }
    }
}
