using Invent.Protocol;
using System.Collections.Generic;

namespace Invent.Calibrations
{
    /// <summary>
    /// Общий интерфейс для калибровки, как прочитанной из ЭБУ, так и загруженной из файла
    /// </summary>
    public interface ICalibrationStorage
    {
        EcuInfo EcuInfo { get; }
        List<InventTableDesc> Tables { get; }
        byte[] TableStorage { get; }
        int TableBlockSize { get; }
        int TableBlockCount { get; }
        List<InventParamDesc> Params { get; }
        List<byte[]> ParamStorage { get; }
    }

}
