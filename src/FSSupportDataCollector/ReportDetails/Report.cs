/*
 * Builds the support report on disk. Initialize makes a time-stamped folder under the given temp
 * path, Generate writes three text files of system details, environment variables and running
 * processes into it, and Zip packs the folder into a zip beside it. RootPath is set only by
 * Initialize, so Generate, WriteErrorFile and Zip need Initialize to have run first.
 * WriteErrorFile adds Error.txt to the same folder, so a later Zip carries it along with the
 * details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace FSSupportDataCollector.ReportDetails
{
    /// <summary>
    /// The support report: text files of support details in a folder of the user's temp folder.
    /// </summary>
    public class Report : IReport
    {
        public string RootPath { get; private set; }

        /// <summary>
        /// The zip lies beside the report folder, so it is never zipped into itself.
        /// </summary>
        public string ZipDirPath => RootPath + ".zip";

        public void Initialize(string userTempPath)
        {
            // Milliseconds in the stamp keep folders from two calls in the same second apart; for
            // 14:03:07.042 the name ends in _140307_042.
            RootPath = Path.Combine(userTempPath, "NordaVoSupportReport_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
            Directory.CreateDirectory(RootPath);
        }

        public void Generate(IProgress<int> progress)
        {
            WriteDetails("System.txt", new[]
            {
                "OS version: " + Environment.OSVersion,
                "Machine name: " + Environment.MachineName,
                "User name: " + Environment.UserName,
                "CLR version: " + Environment.Version,
                "Processor count: " + Environment.ProcessorCount,
                "64-bit OS: " + Environment.Is64BitOperatingSystem,
                "64-bit process: " + Environment.Is64BitProcess
            });
            progress.Report(33);
            // Sorted because the environment dictionary gives no fixed order, so the file reads
            // the same way on each run.
            WriteDetails("EnvironmentVariables.txt", Environment.GetEnvironmentVariables().Cast<DictionaryEntry>()
                .Select(variable => variable.Key + "=" + variable.Value).OrderBy(line => line));
            // The three Report calls split the work into thirds, 33, 67 and 100, one after each
            // file.
            progress.Report(67);
            WriteDetails("Processes.txt", Process.GetProcesses().Select(process => process.ProcessName + " " + process.Id));
            progress.Report(100);
        }

        public void WriteErrorFile(string errorMessage)
        {
            File.WriteAllText(Path.Combine(RootPath, "Error.txt"), errorMessage);
        }

        public void Zip(Action action)
        {
            // The action runs first so that the files it writes end up inside the zip.
            action();
            // CreateFromDirectory fails when the target file already exists, so an older zip is
            // removed first; File.Delete does nothing when there is none.
            File.Delete(ZipDirPath);
            ZipFile.CreateFromDirectory(RootPath, ZipDirPath);
        }

        private void WriteDetails(string fileName, IEnumerable<string> lines)
        {
            File.WriteAllLines(Path.Combine(RootPath, fileName), lines);
        }
    }
}
