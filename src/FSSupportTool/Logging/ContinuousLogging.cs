using System;
using System.Diagnostics;
using System.IO;

namespace FSSupportTool.Logging
{
    /// <summary>
    /// The logging session: what is traced during a run goes into a log file, which is then copied into
    /// the report.
    /// </summary>
    public static class ContinuousLogging
    {
        private const string m_logFileName = "FSSupportTool.log";
        private static readonly string m_logPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
            m_logFileName);
        private static TextWriterTraceListener m_listener;

        public static void StartLoggingSession()
        {
            m_listener = new TextWriterTraceListener(new StreamWriter(m_logPath, false));
            Trace.AutoFlush = true;
            Trace.Listeners.Add(m_listener);
        }

        /// <summary>
        /// Stop comes more than once in a run; once the session is stopped there is nothing left to do.
        /// </summary>
        public static void StopLoggingSession()
        {
            if(m_listener == null)
            {
                return;
            }
            Trace.Listeners.Remove(m_listener);
            m_listener.Close();
            m_listener = null;
        }

        /// <summary>
        /// Replaces an older copy; does nothing when the report folder was never made.
        /// </summary>
        public static void CopyLog(string folder)
        {
            if(Directory.Exists(folder))
            {
                File.Copy(m_logPath, Path.Combine(folder, m_logFileName), true);
            }
        }
    }
}
