/*
 * Describes where each calibration table sits, as a list of 51 descriptors that the constructor
 * builds, one per table, each with an Id equal to its list index. Each descriptor gives a grid of
 * SizeX by SizeY cells, a Count of copies and an Offset. The tables are packed: each one starts
 * where the one before ends, at Offset plus Count × SizeX × SizeY. The class is itself a List, so
 * every new instance starts with the same full set, and callers can read, enumerate or change it
 * like any List. BlockCount and BlockSize define a fixed total of 3264, and the packed tables end
 * below that total.
 */
namespace EmsProtocol_v51
{
    public class InventTables : System.Collections.Generic.List<Invent.Calibrations.InventTableDesc>
    {
        /// <summary>
        /// 51 × 64 = 3264. C# lets a const use constants that are declared after it. The packed
        /// offsets below end at 3199 + 6 = 3205, which is under this total.
        /// </summary>
        public const int TotalSize = BlockCount * BlockSize;
        public const int BlockCount = 51;
        public const int BlockSize = 64;

        /// <summary>
        /// Entries are added in Id order, so each entry's list index equals its Id. Each Offset
        /// must equal the previous entry's Offset plus Count × SizeX × SizeY. If a size changes or
        /// a table is inserted, every later offset must move by the same amount, or two tables
        /// overlap.
        /// </summary>
        public InventTables()
        {
            // The first table starts at 0. An 8 × 1 grid with Count 1 takes 8 cells, so the next
            // table starts at 8.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "GridRpm8IdleAngle", Id = 0, Count = 1, SizeX = 8, SizeY = 1, Offset = 0 } );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "GridRpm16", Id = 1, Count = 1, SizeX = 16, SizeY = 1, Offset = 8 } );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "GridRpm12", Id = 2, Count = 1, SizeX = 12, SizeY = 1, Offset = 24 });
            Add(new Invent.Calibrations.InventTableDesc() { Name = "GridRpmBoost", Id = 3, Count = 1, SizeX = 12, SizeY = 1, Offset = 36 } );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sDefaultAirTCorr", Id = 4, Count = 1, SizeX = 16, SizeY = 1, Offset = 48 } );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "SensorCltConv", Id = 5, Count = 1, SizeX = 16, SizeY = 1, Offset = 64 } );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "SensorIatConv", Id = 6, Count = 1, SizeX = 16, SizeY = 1, Offset = 80 });
            Add(new Invent.Calibrations.InventTableDesc() { Name = "SensorFuelTConv", Id = 7, Count = 1, SizeX = 16, SizeY = 1, Offset = 96 } );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "SensorOilTConv", Id = 8, Count = 1, SizeX = 16, SizeY = 1, Offset = 112 } );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "SensorThrottle100kpa", Id = 9, Count = 1, SizeX = 9, SizeY = 1, Offset = 128 } );
            // 9 × 1 at 128 ends at 137, and this 12-cell table ends at 149, where the first
            // two-dimensional grid begins.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "SensorAirChargeHeatSoak", Id = 10, Count = 1, SizeX = 12, SizeY = 1, Offset = 137 } );
            // Count 2 doubles the space a table takes: 2 × 16 × 16 = 512, so InjVe3d covers 149 to
            // 660 and the next table starts at 661.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "InjVe3d", Id = 11, Count = 2, SizeX = 16, SizeY = 16, Offset = 149 } );
            // 2 × 12 × 16 = 384, so 661 + 384 = 1045, and the same size again brings sInjAngle3d
            // to 1429.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "InjLambdaMult3d", Id = 12, Count = 2, SizeX = 12, SizeY = 16, Offset = 661} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sInjAngle3d", Id = 13, Count = 2, SizeX = 12, SizeY = 16, Offset = 1045} );
            // One-row tables with Count 2 double as well: 2 × 8 = 16, so the next table starts at
            // 1429 + 16 = 1445.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "InjLag", Id = 14, Count = 2, SizeX = 8, SizeY = 1, Offset = 1429} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "InjTransientByRpm", Id = 15, Count = 2, SizeX = 9, SizeY = 1, Offset = 1445} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "InjFlowCorr", Id = 16, Count = 2, SizeX = 12, SizeY = 1, Offset = 1463} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "InjCltCorr", Id = 17, Count = 2, SizeX = 16, SizeY = 1, Offset = 1487} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sInjPerCylCorr", Id = 18, Count = 2, SizeX = 8, SizeY = 1, Offset = 1519} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sInjFuelTCorr", Id = 19, Count = 2, SizeX = 16, SizeY = 1, Offset = 1535} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sInjFuelPCorr", Id = 20, Count = 2, SizeX = 16, SizeY = 1, Offset = 1567} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sInjFuelPLagCorr", Id = 21, Count = 2, SizeX = 16, SizeY = 1, Offset = 1599} );
            // The second 16 × 16 grid with Count 2 also takes 512 cells: 1631 + 512 = 2143.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sIgnAngle3d", Id = 22, Count = 2, SizeX = 16, SizeY = 16, Offset = 1631} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sIgnIdleAngle", Id = 23, Count = 2, SizeX = 8, SizeY = 1, Offset = 2143} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sIgnCltCorr", Id = 24, Count = 2, SizeX = 16, SizeY = 1, Offset = 2159} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sIgnChargeTCorr", Id = 25, Count = 2, SizeX = 16, SizeY = 1, Offset = 2191} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sIgnAccelCorrByRpm", Id = 26, Count = 2, SizeX = 9, SizeY = 1, Offset = 2223} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sIgnPerCylCorr", Id = 27, Count = 2, SizeX = 8, SizeY = 1, Offset = 2241} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sIgnPerGearCorr", Id = 28, Count = 2, SizeX = 6, SizeY = 1, Offset = 2257} );
            // Count drops back to 1 here, so DwellByVolt takes only 8 cells: 2269 + 8 = 2277.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "DwellByVolt", Id = 29, Count = 1, SizeX = 8, SizeY = 1, Offset = 2269} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "DwellByRpm", Id = 30, Count = 1, SizeX = 9, SizeY = 1, Offset = 2277} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "KnockGain", Id = 31, Count = 1, SizeX = 9, SizeY = 1, Offset = 2286} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "BoostBaseDuty", Id = 32, Count = 2, SizeX = 12, SizeY = 1, Offset = 2295} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "BoostTargetByRpm", Id = 33, Count = 2, SizeX = 12, SizeY = 1, Offset = 2319} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "BoostTargetLimitByTps", Id = 34, Count = 2, SizeX = 11, SizeY = 1, Offset = 2343} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sBoostBaseDutyPerGearCorr", Id = 35, Count = 2, SizeX = 6, SizeY = 1, Offset = 2365} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "BoostTargetLimitPerGear", Id = 36, Count = 2, SizeX = 6, SizeY = 1, Offset = 2377} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "DbwMaxPosLimitByRpm", Id = 37, Count = 2, SizeX = 16, SizeY = 1, Offset = 2389} );
            // This table has Count 1 while its neighbours have 2, so it takes 16 cells, not 32:
            // 2421 + 16 = 2437.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "DbwMinPosLimitByRpm", Id = 38, Count = 1, SizeX = 16, SizeY = 1, Offset = 2421} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "DbwRpmLimit", Id = 39, Count = 2, SizeX = 16, SizeY = 1, Offset = 2437} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "IdleRpm", Id = 40, Count = 1, SizeX = 16, SizeY = 1, Offset = 2469} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sMethanolInjCorr", Id = 41, Count = 1, SizeX = 12, SizeY = 1, Offset = 2485} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sMethanolAngleCorr", Id = 42, Count = 1, SizeX = 12, SizeY = 1, Offset = 2497 } );
            // The three 12 × 16 grids with Count 1 take 192 cells each, so they start at 2509,
            // 2701 and 2893, and the next table starts at 3085.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sVvt1Angle3d", Id = 43, Count = 1, SizeX = 12, SizeY = 16, Offset = 2509 } );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "sVvt2Angle3d", Id = 44, Count = 1, SizeX = 12, SizeY = 16, Offset = 2701} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "OutputPwmTable3d", Id = 45, Count = 1, SizeX = 12, SizeY = 16, Offset = 2893} );
            // An 11 × 6 grid takes 66 cells: 3085 + 66 = 3151.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "AtShiftPoints3d", Id = 46, Count = 1, SizeX = 11, SizeY = 6, Offset = 3085} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "AtOilTConv", Id = 47, Count = 1, SizeX = 16, SizeY = 1, Offset = 3151} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "AtLinePressureByLoad", Id = 48, Count = 1, SizeX = 16, SizeY = 1, Offset = 3167} );
            Add(new Invent.Calibrations.InventTableDesc() { Name = "AtLinePressureByTemp", Id = 49, Count = 1, SizeX = 16, SizeY = 1, Offset = 3183} );
            // This is the last entry, Id 50. Its 6 cells end the packed area at 3205.
            Add(new Invent.Calibrations.InventTableDesc() { Name = "ProtectionRpmLimitPerGear", Id = 50, Count = 1, SizeX = 6, SizeY = 1, Offset = 3199} );
        }
    }
}
