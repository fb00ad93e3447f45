namespace Invent.Calibrations
{
    /// <summary>
    /// Описание таблицы калибровки: Count таблиц SizeX x SizeY по байту с Offset в TableStorage
    /// </summary>
    public class InventTableDesc
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public int Count { get; set; }
        public int SizeX { get; set; }
        public int SizeY { get; set; }
        public int Offset { get; set; }
        public int SizeBytes => Count * SizeX * SizeY;
    }

    /// <summary>
    /// Описание блока параметров; Id - его индекс в ParamStorage
    /// </summary>
    public class InventParamDesc
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public int SizeBytes { get; set; }
    }
}
