using System;
using System.IO;

namespace _MapCsv
{
    /// <summary>The job's CSV log: one line per new stretch of the map, appended to PathWorks\job.csv.</summary>
    public static class MapCsv
    {
        public const string ExtensionFile = ".csv";

        public static string PathWorks = string.Empty;

        private static string fileCsv = string.Empty;

        /// <summary>Starts the job's log empty.</summary>
        public static void CreateNewWork(string file)
        {
            fileCsv = PathWorks + "\\" + file + ExtensionFile;
            try
            {
                File.WriteAllText(fileCsv, string.Empty);
            }
            catch
            {
            }
        }

        /// <summary>Lines go on at the end of the job's log.</summary>
        public static void OpenFile(string file)
        {
            fileCsv = PathWorks + "\\" + file + ExtensionFile;
        }

        public static void AddLine(string line)
        {
            if (fileCsv.Length == 0)
            {
                return;
            }
            try
            {
                File.AppendAllText(fileCsv, line + "\r\n");
            }
            catch
            {
            }
        }
    }
}
