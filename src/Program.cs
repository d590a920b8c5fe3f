/*
 * Starts the application. It shows the main form and then runs its own loop, which renders a frame
 * and handles pending window messages until the form is no longer created. An exception thrown
 * inside that block saves the log to error_log.txt and ends the program.
 */
using System;
using System.Windows.Forms;
using GtaToFps.Utils;

namespace GtaToFps
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                GtaToFpsForm gtaToFpsForm = new GtaToFpsForm();
                gtaToFpsForm.Show();
                while (gtaToFpsForm.Created)
                {
                    gtaToFpsForm.Render();
                    Application.DoEvents();
                }
            }
            catch
            {
                LogMngr.Get.SaveToFile("error_log.txt", null);
                return;
            }
        }
    }
}
