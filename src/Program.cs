/*
 * Starts Windows Forms on an STA thread and runs the main form against the ServerUrl app setting,
 * blocking until the window closes.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace GreenhouseManager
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
            //服务器地址见 App.config
            Application.Run(new MainForm(ConfigurationManager.AppSettings["ServerUrl"]));
        }
    }
}
