namespace Invent.Calibrations
{
    /// <summary>
    /// Тип файла с калибровкой
    /// </summary>
    public enum eCalFileType
    {
        ///<summary>
        ///пользовательская калибровка
        ///</summary>
        User = 0,

        /// <summary>
        /// история
        /// </summary>
        History = 1,

        /// <summary>
        /// эталон
        /// </summary>
        Stock = 2
    }
}
