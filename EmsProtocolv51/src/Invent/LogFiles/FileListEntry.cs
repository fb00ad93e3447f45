namespace Invent.LogFiles
{
    /// <summary>
    /// Запись списка файлов журнала
    /// </summary>
    public class FileListEntry
    {
    }
}
