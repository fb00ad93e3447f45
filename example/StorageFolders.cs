/*
 * Creates the Cache, Log, Calibrations, History and Stock folders under root at construction and
 * exposes their paths. The Log folder also backs the listing and clearing of log files.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Invent.LogFiles;

namespace Example
{
    /// <summary>
    /// The app's storage folders, under one directory
    /// </summary>
    public class StorageFolders : IStorageFolders, ILogFilesManager
    {
        public StorageFolders(string root)
        {
            Cache = Path.Combine(root, "Cache");
            Log = Path.Combine(root, "Log");
            Calibrations = Path.Combine(root, "Calibrations");
            History = Path.Combine(root, "History");
            Stock = Path.Combine(root, "Stock");
            // CreateDirectory does nothing for an existing folder and creates root too if it is
            // missing.
            foreach (var folder in new[] { Cache, Log, Calibrations, History, Stock })
                Directory.CreateDirectory(folder);
        }

        public string Cache { get; }
        public string Log { get; }
        public string Calibrations { get; }
        public string History { get; }
        public string Stock { get; }

        /// <summary>
        /// Gives one entry per file directly in Log; subfolders are not searched.
        /// </summary>
        public List<FileListEntry> ListFiles() => Directory.GetFiles(Log).Select(_ => new FileListEntry()).ToList();

        public void ClearFiles() => Invent.Utils.DeleteFilesInFolder(Log);
    }
}
