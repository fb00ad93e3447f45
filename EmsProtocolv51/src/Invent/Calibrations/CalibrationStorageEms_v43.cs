/*
 * Describes the calibration layout of this EMS protocol revision: ten parameter blocks sized from
 * the EmsProtocol_v43 structs, a table area of 61 blocks of 64 bytes, and the InventTables table
 * map. Buffers are allocated zeroed in the constructor, so a new instance holds all-zero
 * calibration until CalibrationsWriter or CopyFrom fills it.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Invent.Calibrations
{
    public class CalibrationStorageEms_v43 : CalibrationStorageBase, ICalibrationStorage
    {
        public CalibrationStorageEms_v43()
        {
            ProtocolVersion = 67;
            TableBlockSize = 64;
            // 61 blocks of 64 bytes make a 3904-byte table buffer; table transfers to and from the
            // unit go block by block.
            TableBlockCount = 61;

            // List order sets both Id and ParamStorage index, which must agree because
            // CalibrationsWriter indexes storage by Id; D1 and D2 share ParamStructDouble and so
            // one size.
            Params = new List<InventParamDesc>()
            {
                new InventParamDesc(){Name = "Param1raw", Id=0x00, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStruct))},
                new InventParamDesc(){Name = "Param2raw", Id=0x01, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStruct2))},
                new InventParamDesc(){Name = "Param3raw", Id=0x02, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStruct3))},
                new InventParamDesc(){Name = "Param4raw", Id=0x03, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStruct4))},
                new InventParamDesc(){Name = "Param5raw", Id=0x04, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStruct5))},
                new InventParamDesc(){Name = "Param6raw", Id=0x05, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStruct6))},
                new InventParamDesc(){Name = "Param7raw", Id=0x06, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStruct7))},
                new InventParamDesc(){Name = "Param8raw", Id=0x07, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStruct8))},
                new InventParamDesc(){Name = "ParamD1raw", Id=0x08, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStructDouble))},
                new InventParamDesc(){Name = "ParamD2raw", Id=0x09, SizeBytes = Marshal.SizeOf(typeof(EmsProtocol_v43.ParamStructDouble))},
            };

            ParamStorage = new List<byte[]>();
            foreach (var x in Params)
            {
                ParamStorage.Add(new byte[x.SizeBytes]);
                SysLog.WriteLine($@"{nameof(EmsProtocol_v43.InventTables)} {x.Name} - {x.SizeBytes} bytes");
            }

            TableStorage = new byte[TableBlockSize * TableBlockCount];
            Tables = new EmsProtocol_v43.InventTables();
        }

        /// <summary>
        /// Returns a separate instance with its own buffers, then CopyFrom fills them from this
        /// one.
        /// </summary>
        public CalibrationStorageEms_v43 Clone()
        {
            var s = new CalibrationStorageEms_v43();
            s.CopyFrom(this);
            return s;
        }
    }
}
