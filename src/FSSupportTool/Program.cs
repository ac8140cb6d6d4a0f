/*
 * Opens the trace log before any form exists, so all that follows is captured, then runs the
 * parent window around a fresh report until the window closes.
 */
using System;
using System.Windows.Forms;
using FSSupportDataCollector.ReportDetails;
using FSSupportTool.Forms;
using FSSupportTool.Logging;

namespace FSSupportTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ContinuousLogging.StartLoggingSession();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ParentForm(new Report()));
        }
    }
}
