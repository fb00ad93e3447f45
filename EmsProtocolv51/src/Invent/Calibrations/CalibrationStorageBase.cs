using System;
using System.Collections.Generic;
using Invent.Protocol;

namespace Invent.Calibrations
{
    /// <summary>
    /// Common part of every calibration storage: the layout that the derived constructor sets and
    /// the buffers it allocates
    /// </summary>
    public class CalibrationStorageBase
    {
        public int ProtocolVersion { get; protected set; }
        public int TableBlockSize { get; protected set; }
        public int TableBlockCount { get; protected set; }
        public List<InventParamDesc> Params { get; protected set; }
        public List<byte[]> ParamStorage { get; protected set; }
        public byte[] TableStorage { get; protected set; }
        public List<InventTableDesc> Tables { get; protected set; }
        public EcuInfo EcuInfo { get; set; } = new EcuInfo();

        /// <summary>
        /// Copies the other storage's bytes into this one's own buffers
        /// </summary>
        public void CopyFrom(ICalibrationStorage other)
        {
            EcuInfo = other.EcuInfo;
            for (int i = 0; i < ParamStorage.Count && i < other.ParamStorage.Count; i++)
                Array.Copy(other.ParamStorage[i], ParamStorage[i], Math.Min(other.ParamStorage[i].Length, ParamStorage[i].Length));
            Array.Copy(other.TableStorage, TableStorage, Math.Min(other.TableStorage.Length, TableStorage.Length));
        }
    }
}
