using System;

namespace FSSupportDataCollector.ReportDetails
{
    public interface IReport
    {
        /// <summary>
        /// The report folder, made by Initialize.
        /// </summary>
        string RootPath { get; }

        /// <summary>
        /// The full path of the report's .zip file.
        /// </summary>
        string ZipDirPath { get; }

        void Initialize(string userTempPath);

        /// <summary>
        /// Reports progress from 0 to 100.
        /// </summary>
        void Generate(IProgress<int> progress);

        void WriteErrorFile(string errorMessage);

        /// <summary>
        /// Runs the action, then zips RootPath into ZipDirPath, replacing an older zip.
        /// </summary>
        void Zip(Action action);
    }
}
