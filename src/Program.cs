/*
 * Runs the main window only when register reports the machine as registered, offering a
 * registration dialog first if needed, then counts one use on exit.
 */
using System;
using System.Windows.Forms;

namespace SunStudio
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            register reg = new register();
            //未注册时先注册，关闭注册窗口则退出
            if (!reg.isRegistried())
            {
                // The recheck also sets the key and file that close() updates.
                if (new FormRegister(reg).ShowDialog() != DialogResult.OK || !reg.isRegistried())
                {
                    return;
                }
            }
            Application.Run(new FormMain());
            //记录一次使用
            reg.close();
        }
    }
}
