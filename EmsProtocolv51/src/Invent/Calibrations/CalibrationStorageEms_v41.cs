/*
 * Describes the calibration layout of this EMS protocol revision: ten parameter blocks sized from
 * the EmsProtocol_v41 structs, a table area of 60 blocks of 64 bytes, and the InventTables table
 * map. The constructor allocates one zeroed buffer per parameter and the whole table buffer, so a
 * new instance holds all-zero calibration until CalibrationsWriter or CopyFrom fills it.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Invent.Calibrations
{
    public class CalibrationStorageEms_v41 : CalibrationStorageBase, ICalibrationStorage
    {
        public CalibrationStorageEms_v41()
        {
            ProtocolVersion = 65;
            TableBlockSize = 64;
            // 60 blocks of 64 bytes give a 3840-byte table buffer, which ReadFromEcu and
            // WriteToEcu move one block at a time.
            TableBlockCount = 60;

            // Ids run 0x00 to 0x09 in list order, matching the ParamStorage index that
            // CalibrationsWriter looks up by Id; both D entries use ParamStructDouble and so have
            // the same size.
            Params = new List<InventParamDesc>()
            {
                new InventParamDesc(){Name = "Param1raw", Id=0x00, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStruct))},
                new InventParamDesc(){Name = "Param2raw", Id=0x01, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStruct2))},
                new InventParamDesc(){Name = "Param3raw", Id=0x02, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStruct3))},
                new InventParamDesc(){Name = "Param4raw", Id=0x03, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStruct4))},
                new InventParamDesc(){Name = "Param5raw", Id=0x04, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStruct5))},
                new InventParamDesc(){Name = "Param6raw", Id=0x05, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStruct6))},
                new InventParamDesc(){Name = "Param7raw", Id=0x06, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStruct7))},
                new InventParamDesc(){Name = "Param8raw", Id=0x07, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStruct8))},
                new InventParamDesc(){Name = "ParamD1raw", Id=0x08, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStructDouble))},
                new InventParamDesc(){Name = "ParamD2raw", Id=0x09, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v41.ParamStructDouble))},
            };

            ParamStorage = new List<byte[]>();
            foreach (var x in Params)
            {
                ParamStorage.Add(new byte[x.SizeBytes]);
                SysLog.WriteLine($@"{nameof(EmsProtocol_v41.InventTables)} {x.Name} - {x.SizeBytes} bytes");
            }

            TableStorage = new byte[TableBlockSize * TableBlockCount];
            Tables = new EmsProtocol_v41.InventTables();
        }

        /// <summary>
        /// Builds a fresh instance with its own buffers, then calls CopyFrom with this one.
        /// </summary>
        public CalibrationStorageEms_v41 Clone()
        {
            var s = new CalibrationStorageEms_v41();
            s.CopyFrom(this);
            return s;
        }
    }
}
