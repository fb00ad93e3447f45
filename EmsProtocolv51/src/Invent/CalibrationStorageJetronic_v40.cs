/*
 * Describes a Jetronic calibration layout with protocol number 64: two parameter blocks sized from
 * the JetronicProtocol_v40 structs and a table area of 28 blocks of 64 bytes. The constructor
 * allocates every buffer zeroed, so a new instance holds all-zero data until CopyFrom or a read
 * fills it.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JetronicProtocol_v40;
using static Invent.CalibrationStorageItem;
using ElroRio.Locale;
using Invent.Protocol;

namespace Invent
{
    namespace Calibrations
    {
        public class CalibrationStorageJetronic_v40 : CalibrationStorageBase, ICalibrationStorage
        {
            public CalibrationStorageJetronic_v40()
            {
                TableBlockSize = 64;
                ProtocolVersion = 64;
                TableBlockCount = 28;
                Params = new List<InventParamDesc>();
                // Ids 0 and 1 follow list order, so each Id is also its ParamStorage index, which
                // ParamListJetronic_v4 reads through ID_PARAM1.
                Params.Add(new InventParamDesc() { Name = "Param1raw", Id = (int)Params_ID.ID_PARAM1, SizeBytes = Marshal.SizeOf(typeof(ParamStruct)) });
                Params.Add(new InventParamDesc() { Name = "Param2raw", Id = (int)Params_ID.ID_PARAM2, SizeBytes = Marshal.SizeOf(typeof(ParamStruct2)) });

                ParamStorage = new List<byte[]>();
                foreach (var item in Params)
                {
                    ParamStorage.Add(new byte[item.SizeBytes]);
                }

                // 28 blocks of 64 bytes give a 1792-byte table buffer.
                TableStorage = new byte[TableBlockSize * TableBlockCount];
                Tables = new InventTables();
            }

            public CalibrationStorageJetronic_v40 Clone()
            {
                var retVal = new CalibrationStorageJetronic_v40();
                retVal.CopyFrom(this);
                return retVal;
            }
        }
    }
}
