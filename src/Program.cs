/*
 * Starts the application: enables visual styles, sets the text rendering default, and runs
 * MainWindow as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace ServoConfig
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
            Application.Run(new MainWindow());
            
        }

    }

}
