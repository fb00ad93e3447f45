/*
 * Describes the calibration layout of this EMS protocol revision: ten parameter blocks sized from
 * the EmsProtocol_v44 structs, a table area of 61 blocks of 64 bytes, and the InventTables table
 * map. The constructor allocates every buffer zeroed, so a new instance holds all-zero calibration
 * until CalibrationsWriter or CopyFrom fills it.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Invent.Calibrations
{
    public class CalibrationStorageEms_v44 : CalibrationStorageBase, ICalibrationStorage
    {
        public CalibrationStorageEms_v44()
        {
            ProtocolVersion = 68;
            TableBlockSize = 64;
            // 61 blocks of 64 bytes make a 3904-byte table buffer, moved to and from the unit one
            // block at a time.
            TableBlockCount = 61;

            // Ids 0x00 to 0x09 match list order, so each Id doubles as the ParamStorage index
            // CalibrationsWriter uses; both D entries take their size from ParamStructDouble.
            Params = new List<InventParamDesc>()
            {
                new InventParamDesc(){Name = "Param1raw", Id=0x00, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStruct))},
                new InventParamDesc(){Name = "Param2raw", Id=0x01, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStruct2))},
                new InventParamDesc(){Name = "Param3raw", Id=0x02, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStruct3))},
                new InventParamDesc(){Name = "Param4raw", Id=0x03, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStruct4))},
                new InventParamDesc(){Name = "Param5raw", Id=0x04, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStruct5))},
                new InventParamDesc(){Name = "Param6raw", Id=0x05, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStruct6))},
                new InventParamDesc(){Name = "Param7raw", Id=0x06, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStruct7))},
                new InventParamDesc(){Name = "Param8raw", Id=0x07, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStruct8))},
                new InventParamDesc(){Name = "ParamD1raw", Id=0x08, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStructDouble))},
                new InventParamDesc(){Name = "ParamD2raw", Id=0x09, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v44.ParamStructDouble))},
            };

            ParamStorage = new List<byte[]>();
            foreach (var x in Params)
            {
                ParamStorage.Add(new byte[x.SizeBytes]);
                SysLog.WriteLine($@"{nameof(EmsProtocol_v44.InventTables)} {x.Name} - {x.SizeBytes} bytes");
            }

            TableStorage = new byte[TableBlockSize * TableBlockCount];
            Tables = new EmsProtocol_v44.InventTables();
        }

        /// <summary>
        /// Creates a fresh instance with its own buffers and fills them through CopyFrom from this
        /// one.
        /// </summary>
        public CalibrationStorageEms_v44 Clone()
        {
            var s = new CalibrationStorageEms_v44();
            s.CopyFrom(this);
            return s;
        }
    }
}
