/*
 * Enables visual styles and runs CamForm on the STA UI thread until the form closes.
 */
using System;
using System.Windows.Forms;

namespace EmguCVCam
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CamForm());
        }
    }
}
