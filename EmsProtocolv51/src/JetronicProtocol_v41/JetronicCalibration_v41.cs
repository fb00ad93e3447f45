/*
 * Describes a 1792-byte calibration table image for protocol version 65 in two ways: a fixed-size
 * byte buffer that can be marshalled, and a list of per-table descriptors giving name, id,
 * dimensions and offset. ProtocolConstants adds the fixed sizes and the comma-joined,
 * single-quoted labels for the selection parameters. The image moves in 64-byte blocks, and 28 of
 * them equal both TotalSize and the buffer's SizeConst.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Invent.Calibrations;
using Newtonsoft.Json;

namespace JetronicProtocol_v41
{
    /// <summary>
    /// Sequential layout with Pack = 1 and one by-value array means the image marshals as a single
    /// run of 1792 bytes with no padding. The array size matches InventTables.TotalSize.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class InventTablesStruct {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1792)]  
        public byte[] bytes;
    }

    /// <summary>
    /// Each Offset is the previous Offset plus SizeX*SizeY, at one byte per cell. For example,
    /// IgnAngle3d2 at 1428 plus 256 gives sIgnIdleAngle at 1684. IdleRpm ends at 1756, which leaves
    /// the last 36 bytes of the image with no descriptor.
    /// </summary>
    public class InventTables : List<InventTableDesc> {
        public const int TotalSize = 1792;
        /// <summary>
        /// 28 blocks * 64 bytes = 1792 = TotalSize.
        /// </summary>
        public const int BlockCount = 28;
        public const int BlockSize = 64;
    
        public InventTables() {
             
                // The Ids run from 0 to 25 in list order, so each Id equals the entry's index.
                Add(new InventTableDesc() { Name = "GridRpm8IdleAngle", Id = 0, Count = 1, SizeX = 8, SizeY = 1, Offset = 0 } );
                Add(new InventTableDesc() { Name = "GridRpm16", Id = 1, Count = 1, SizeX = 16, SizeY = 1, Offset = 8 } );
                Add(new InventTableDesc() { Name = "sDefaultAirTCorr", Id = 2, Count = 1, SizeX = 16, SizeY = 1, Offset = 24 } );
                Add(new InventTableDesc() { Name = "DefaultCltConv", Id = 3, Count = 1, SizeX = 16, SizeY = 6, Offset = 40 } );
                Add(new InventTableDesc() { Name = "DefaultIatConv", Id = 4, Count = 1, SizeX = 16, SizeY = 6, Offset = 136 } );
                Add(new InventTableDesc() { Name = "DefaultInjLag", Id = 5, Count = 1, SizeX = 8, SizeY = 8, Offset = 232 } );
                Add(new InventTableDesc() { Name = "DefaultInjFlow", Id = 6, Count = 1, SizeX = 8, SizeY = 1, Offset = 296 } );
                Add(new InventTableDesc() { Name = "SensorCltConv", Id = 7, Count = 1, SizeX = 16, SizeY = 1, Offset = 304 } );
                Add(new InventTableDesc() { Name = "SensorIatConv", Id = 8, Count = 1, SizeX = 16, SizeY = 1, Offset = 320 } );
                Add(new InventTableDesc() { Name = "SensorAirChargeHeatSoak", Id = 9, Count = 1, SizeX = 12, SizeY = 1, Offset = 336 } );
                Add(new InventTableDesc() { Name = "SensorAfsEmulator", Id = 10, Count = 1, SizeX = 16, SizeY = 16, Offset = 348 } );
                Add(new InventTableDesc() { Name = "SensorThrottle100kpa", Id = 11, Count = 1, SizeX = 8, SizeY = 1, Offset = 604 } );
                Add(new InventTableDesc() { Name = "InjVe3d", Id = 12, Count = 1, SizeX = 16, SizeY = 16, Offset = 612 } );
                Add(new InventTableDesc() { Name = "InjLambdaMult3d", Id = 13, Count = 1, SizeX = 16, SizeY = 16, Offset = 868 } );
                Add(new InventTableDesc() { Name = "InjLag", Id = 14, Count = 1, SizeX = 8, SizeY = 1, Offset = 1124 } );
                Add(new InventTableDesc() { Name = "InjTransientByRpm", Id = 15, Count = 1, SizeX = 8, SizeY = 1, Offset = 1132 } );
                Add(new InventTableDesc() { Name = "InjCltCorr", Id = 16, Count = 1, SizeX = 16, SizeY = 1, Offset = 1140 } );
                // This 16-byte table sits at 1156, which puts the start of every following table
                // at 1172 or later. Adding or removing a table means recomputing all the later
                // offsets.
                Add(new InventTableDesc() { Name = "sInjAirChargeTempCorr", Id = 17, Count = 1, SizeX = 16, SizeY = 1, Offset = 1156 } );
                // Tables do not line up with the 64-byte blocks. This one starts at 1172, which is
                // 20 bytes into block 18 (bytes 1152 to 1215), so its 256 bytes spread across five
                // blocks.
                Add(new InventTableDesc() { Name = "IgnAngle3d1", Id = 18, Count = 1, SizeX = 16, SizeY = 16, Offset = 1172 } );
                Add(new InventTableDesc() { Name = "IgnAngle3d2", Id = 19, Count = 1, SizeX = 16, SizeY = 16, Offset = 1428 } );
                Add(new InventTableDesc() { Name = "sIgnIdleAngle", Id = 20, Count = 1, SizeX = 8, SizeY = 1, Offset = 1684 } );
                Add(new InventTableDesc() { Name = "sIgnCltCorr", Id = 21, Count = 1, SizeX = 16, SizeY = 1, Offset = 1692 } );
                Add(new InventTableDesc() { Name = "sIgnChargeTCorr", Id = 22, Count = 1, SizeX = 16, SizeY = 1, Offset = 1708 } );
                Add(new InventTableDesc() { Name = "DwellByVolt", Id = 23, Count = 1, SizeX = 8, SizeY = 1, Offset = 1724 } );
                Add(new InventTableDesc() { Name = "DwellByRpm", Id = 24, Count = 1, SizeX = 8, SizeY = 1, Offset = 1732 } );
                Add(new InventTableDesc() { Name = "IdleRpm", Id = 25, Count = 1, SizeX = 16, SizeY = 1, Offset = 1740 } );
                
    
        }
    }   
       
    internal class ProtocolConstants {
        
        /// <summary>
        /// The version number tied to this table layout and these label lists.
        /// </summary>
        public const int PROTOCOL_VERSION = 65;
        
        public const int ADAPT_MAP_ROW_COL_SIZE = 8;
        /// <summary>
        /// 8 rows * 8 columns = 64 adaptation cells.
        /// </summary>
        public const int ADAPT_MAP_SIZE = 64;
    
    	/*!< Calibration tables are transmitted in 64 bytes blocks */
    	public const int TABLES_BLOCK_SIZE = 64;
    
        //!< Max size of calibration parameters structure transmitted by serial port or stored in Flash/EEPROM
        public const int PARAM_STRUCT_MAX_SIZE = 96;
    
        /*!< Length of the lock password. The real password consists of 15 chars.
        One zero char added at the beginning by certificate signing scripts for simplify code parsing */
        public const int LOCK_PASSWD_LEN = 16;
    
        /* Calibration parameter descriptions. TBasePreset */
    
        public const int ECU_NAME_LEN = 64;
        
        /// <summary>
        /// Eight labels; the position of each label is its index in the list.
        /// </summary>
        public const string DESC_TBasePreset = 
    	"'Custom engine settings'," +
    	"'Audi 5cyl KE-Jet (AAR,NF,NG,RT,PS)'," +
    	"'Audi 5cyl K-Jet (KZ,KP)'," +
    	"'Audi 5cyl Turbo (MC)'," +
    	"'Audi 4cyl KE-Jet (8V/16V)'," +
        "'Mercedes 4cyl M102'," +
    	"'Mercedes 6cyl M103'," +
        "'Mercedes V8'";
    
        /* Calibration parameter descriptions. TInjPreset */
        public const string DESC_TInjPreset = 
    	"'Custom injector settings'," +
    	"'Siemens 20734'," +
    	"'Bosch 107'," +
    	"'Bosch 036'," +
    	"'Bosch 017'," +
    	"'Siemens ZMZ6354'," +
    	"'Bosch 502'," +
    	"'Bosch 038'";
    
        /* Calibration parameter descriptions. TSyncMode */
        public const string DESC_TSyncMode = 
    	"'RPM from DH no sync'," +
    	"'RPM from DH sync by vane'," +
    	"'RPM from DH sync from AN'," +
    	"'RPM from AN sync from DH'," +
    	"'RPM from AN no sync'";
    
        /* Calibration parameter descriptions. TSelectClt */
        public const string DESC_TSelectClt = 
    	"'Manual'," +
    	"'Liscar'," +
    	"'InventV1'," +
    	"'Jetronic'," +
    	"'Motronic'," +
    	"'MC1 Turbo'";
        
        /// <summary>
        /// Three labels, in positions 0 to 2.
        /// </summary>
        public const string DESC_TSelectEngineType = 
        "'Normally aspirated'," +
        "'Turbocharged'," +
        "'Throttle bodies'";
    
        public const string DESC_TSelectIat = 
    	"'Manual'," +
    	"'Liscar VAZ'," +
    	"'Invent VAZ'," +
    	"'Invent'," +
    	"'MC1 Turbo'";
    
        /* Adjustments for cell value ranges */
        public const int ADAPT_CELL_ZERO = 15; 		//!< Zero correction level
        public const int ADAPT_CELL_MAX_CORR = 14;	//!< Max correction level
        public const int ADAPT_CELL_MAX_COUNT = 5; 	//!< Max correction levels
    
        /// <summary>
        /// Nine labels. Positions 5 to 8 repeat the inputs at positions 1 to 4 with 'Inv.' added,
        /// and 'Off' is at position zero.
        /// </summary>
        public const string DESC_TIdleExtCorrInput =
    	"'Off'," +
    	"'EXT'," +
    	"'AC'," +
    	"'AN'," +
    	"'TPS'," +
    	"'EXT Inv.'," +
    	"'AC Inv.'," +
    	"'AN Inv.'," +
    	"'TPS Inv.'";
    
        // * Slow UART data packet size. Extra field "struct version" added to the size
        public const int SLOW_PACKET_SIZE = 0;
        
    }
    
}
