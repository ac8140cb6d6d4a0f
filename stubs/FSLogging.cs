// Stand-in for the maker's FSLogDotNet / FSLogging library, which no registry serves: FSLogError
// writes the formatted line, with its logger, through System.Diagnostics.Trace.
using System.Diagnostics;
using FSLogDotNet;

namespace FSLogDotNet
{
    public enum Logger
    {
        General
    }
}

namespace FSLogging
{
    public static class Logging
    {
        public static void FSLogError(Logger logger, string format, params object[] args)
        {
            Trace.WriteLine(string.Format(format, args), "ERROR " + logger);
        }
    }
}
