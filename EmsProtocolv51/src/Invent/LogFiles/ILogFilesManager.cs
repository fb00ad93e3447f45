/*
 * Contract with two operations: listing log file entries and clearing files.
 */
using System.Collections.Generic;

namespace Invent.LogFiles
{
    public interface ILogFilesManager
    {
        List<FileListEntry> ListFiles();
        void ClearFiles();
    }
}
