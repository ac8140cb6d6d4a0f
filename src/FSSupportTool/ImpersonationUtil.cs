using System;
using System.IO;

namespace FSSupportTool
{
    /// <summary>
    /// Gives the temp folder of the user the report is collected for. The tool runs as that user, so
    /// there is no other identity to take on and nothing to undo on Dispose.
    /// </summary>
    public class ImpersonationUtil : IDisposable
    {
        public string GetUserTempFolder()
        {
            return Path.GetTempPath();
        }

        public void Dispose()
        {
        }
    }
}
