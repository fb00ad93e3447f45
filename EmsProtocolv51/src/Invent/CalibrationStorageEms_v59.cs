/*
 * Builds an empty calibration image for protocol version 89, made of ten raw parameter buffers and
 * one flat table buffer. Params and ParamStorage are filled in the same order, so ParamStorage[i]
 * is the buffer for Params[i]. Each buffer size is the marshalled size of a struct resolved
 * through the EmsProtocol_v59 import, so that import decides every size. Clone makes a fresh
 * instance with this layout and then passes the source to the inherited CopyFrom.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EmsProtocol_v59;
using static Invent.CalibrationStorageItem;

namespace Invent
{
    namespace Calibrations
    {
        public class CalibrationStorageEms_v59 : CalibrationStorageBase, ICalibrationStorage
        {
            public CalibrationStorageEms_v59()
            {
                ProtocolVersion = 89;
                // Both table dimensions must be set before the allocation below, which multiplies
                // them.
                TableBlockSize = 64;
                TableBlockCount = 54;
                Params = new List<InventParamDesc>();
                // Marshal.SizeOf gives the unmanaged size, so a layout change in ParamStruct
                // resizes this buffer with no edit here.
                Params.Add(new InventParamDesc() { Name = "Param1raw", Id = (int)Params_ID.ID_PARAM1, SizeBytes = Marshal.SizeOf(typeof(ParamStruct)) });
                Params.Add(new InventParamDesc() { Name = "Param2raw", Id = (int)Params_ID.ID_PARAM2, SizeBytes = Marshal.SizeOf(typeof(ParamStruct2)) });
                Params.Add(new InventParamDesc() { Name = "Param3raw", Id = (int)Params_ID.ID_PARAM3, SizeBytes = Marshal.SizeOf(typeof(ParamStruct3)) });
                Params.Add(new InventParamDesc() { Name = "Param4raw", Id = (int)Params_ID.ID_PARAM4, SizeBytes = Marshal.SizeOf(typeof(ParamStruct4)) });
                Params.Add(new InventParamDesc() { Name = "Param5raw", Id = (int)Params_ID.ID_PARAM5, SizeBytes = Marshal.SizeOf(typeof(ParamStruct5)) });
                Params.Add(new InventParamDesc() { Name = "Param6raw", Id = (int)Params_ID.ID_PARAM6, SizeBytes = Marshal.SizeOf(typeof(ParamStruct6)) });
                Params.Add(new InventParamDesc() { Name = "Param7raw", Id = (int)Params_ID.ID_PARAM7, SizeBytes = Marshal.SizeOf(typeof(ParamStruct7)) });
                Params.Add(new InventParamDesc() { Name = "Param8raw", Id = (int)Params_ID.ID_PARAM8, SizeBytes = Marshal.SizeOf(typeof(ParamStruct8)) });
                // Both double entries use ParamStructDouble, so they always get equal sizes.
                Params.Add(new InventParamDesc() { Name = "ParamD1raw", Id = (int)Params_ID.ID_PARAMD1, SizeBytes = Marshal.SizeOf(typeof(ParamStructDouble)) });
                Params.Add(new InventParamDesc() { Name = "ParamD2raw", Id = (int)Params_ID.ID_PARAMD2, SizeBytes = Marshal.SizeOf(typeof(ParamStructDouble)) });
                ParamStorage = new List<byte[]>();
                foreach (var item in Params)
                {
                    // New arrays start zero-filled, so every parameter reads as zero until loaded.
                    ParamStorage.Add(new byte[item.SizeBytes]);
                    // nameof(InventTables) puts the literal text InventTables in front of each
                    // logged size.
                    SysLog.WriteLine($"{nameof(InventTables)} {item.Name} - {item.SizeBytes} bytes");
                }

                // 64 × 54 gives 3456 bytes for all table blocks.
                TableStorage = new byte[TableBlockSize * TableBlockCount];
                Tables = new InventTables();
            }

            public CalibrationStorageEms_v59 Clone()
            {
                // A new instance allocates buffers sized for this version before CopyFrom fills
                // them.
                var retVal = new CalibrationStorageEms_v59();
                retVal.CopyFrom(this);
                return retVal;
            }
        }
    }
}
