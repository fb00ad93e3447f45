/*
 * Builds the layout of a 57-table calibration image as a list of InventTableDesc entries, filled
 * once by the constructor in Id order. Each entry's Offset is the previous entry's Offset plus
 * that entry's Count × SizeX × SizeY, so the tables sit back to back with no gaps. The image size
 * is fixed as BlockCount blocks of BlockSize each, and the last table ends below that total. Each
 * Id equals the entry's index in the list.
 */
namespace EmsProtocol_v43;

/// <summary>
/// Таблицы прошивки v4.3: in eTableId order, each table shaped as the same-named table of the
/// v4.2 map (the s prefix aside), at running offsets. A table the v4.2 map lacks holds one
/// row of 16 cells, or of 6 cells for a per-gear or by-speed table.
/// </summary>
public class InventTables : System.Collections.Generic.List<Invent.Calibrations.InventTableDesc>
{
	/// <summary>
	/// 61 × 64 = 3904. The tables end at 3879 (EgrPos3d at 3687 plus 12 × 16), so the last 25 units
	/// of the final block are unassigned. Adding or enlarging tables by more than that would run
	/// past this size unless BlockCount grows.
	/// </summary>
	public const int TotalSize = BlockCount * BlockSize;
	public const int BlockCount = 61;
	public const int BlockSize = 64;

	/// <summary>
	/// Entries must stay in this order. Each Offset is hard-coded from the running sum of the
	/// entries above it, so inserting or resizing a table means recomputing every Offset after it.
	/// </summary>
	public InventTables()
	{
		// An 8 × 1 row at offset 0, so the next table starts at 0 + 1 × 8 × 1 = 8.
		Add(new() { Name = "GridRpm8IdleAngle", Id = 0, Count = 1, SizeX = 8, SizeY = 1, Offset = 0 });
		Add(new() { Name = "GridRpm16", Id = 1, Count = 1, SizeX = 16, SizeY = 1, Offset = 8 });
		Add(new() { Name = "GridRpm12", Id = 2, Count = 1, SizeX = 12, SizeY = 1, Offset = 24 });
		Add(new() { Name = "GridRpmBoost", Id = 3, Count = 1, SizeX = 12, SizeY = 1, Offset = 36 });
		Add(new() { Name = "DefaultAirTCorr", Id = 4, Count = 1, SizeX = 16, SizeY = 1, Offset = 48 });
		Add(new() { Name = "SensorCltConv", Id = 5, Count = 1, SizeX = 16, SizeY = 1, Offset = 64 });
		Add(new() { Name = "SensorIatConv", Id = 6, Count = 1, SizeX = 16, SizeY = 1, Offset = 80 });
		Add(new() { Name = "SensorFuelTConv", Id = 7, Count = 1, SizeX = 16, SizeY = 1, Offset = 96 });
		Add(new() { Name = "SensorOilTConv", Id = 8, Count = 1, SizeX = 16, SizeY = 1, Offset = 112 });
		// These nine cells end the run of single rows at 137, which is not a multiple of 16. From
		// here on, offsets follow no alignment.
		Add(new() { Name = "SensorThrottle100kpa", Id = 9, Count = 1, SizeX = 9, SizeY = 1, Offset = 128 });
		// Count 2 doubles the footprint: 2 × 16 × 16 = 512 cells, so the next table starts at 137
		// + 512 = 649.
		Add(new() { Name = "InjVe3d", Id = 10, Count = 2, SizeX = 16, SizeY = 16, Offset = 137 });
		Add(new() { Name = "InjLambdaMult3d", Id = 11, Count = 2, SizeX = 12, SizeY = 16, Offset = 649 });
		Add(new() { Name = "sInjAngle3d", Id = 12, Count = 2, SizeX = 12, SizeY = 16, Offset = 1033 });
		Add(new() { Name = "InjLag", Id = 13, Count = 2, SizeX = 8, SizeY = 1, Offset = 1417 });
		Add(new() { Name = "InjTransientByRpm", Id = 14, Count = 2, SizeX = 9, SizeY = 1, Offset = 1433 });
		Add(new() { Name = "InjFlowCorr", Id = 15, Count = 2, SizeX = 12, SizeY = 1, Offset = 1451 });
		Add(new() { Name = "InjCltCorr", Id = 16, Count = 2, SizeX = 16, SizeY = 1, Offset = 1475 });
		// Unlike its Count-2 neighbours, this table has Count 1. It takes only 16 cells, so
		// sInjPerCylCorr starts at 1507 + 16 = 1523.
		Add(new() { Name = "sInjChargeTCorr", Id = 17, Count = 1, SizeX = 16, SizeY = 1, Offset = 1507 });
		Add(new() { Name = "sInjPerCylCorr", Id = 18, Count = 2, SizeX = 8, SizeY = 1, Offset = 1523 });
		Add(new() { Name = "sInjFuelTCorr", Id = 19, Count = 2, SizeX = 16, SizeY = 1, Offset = 1539 });
		Add(new() { Name = "sInjFuelPCorr", Id = 20, Count = 2, SizeX = 16, SizeY = 1, Offset = 1571 });
		Add(new() { Name = "sInjFuelPLagCorr", Id = 21, Count = 2, SizeX = 16, SizeY = 1, Offset = 1603 });
		Add(new() { Name = "InjPreliminary", Id = 22, Count = 2, SizeX = 16, SizeY = 1, Offset = 1635 });
		Add(new() { Name = "sIgnAngle3d", Id = 23, Count = 2, SizeX = 16, SizeY = 16, Offset = 1667 });
		Add(new() { Name = "sIgnIdleAngle", Id = 24, Count = 2, SizeX = 8, SizeY = 1, Offset = 2179 });
		Add(new() { Name = "sIgnCltCorr", Id = 25, Count = 2, SizeX = 16, SizeY = 1, Offset = 2195 });
		Add(new() { Name = "sIgnChargeTCorr", Id = 26, Count = 2, SizeX = 16, SizeY = 1, Offset = 2227 });
		Add(new() { Name = "sIgnAccelCorrByRpm", Id = 27, Count = 2, SizeX = 9, SizeY = 1, Offset = 2259 });
		Add(new() { Name = "sIgnPerCylCorr", Id = 28, Count = 2, SizeX = 8, SizeY = 1, Offset = 2277 });
		// A six-cell per-gear row taken twice: 2 × 6 = 12, so the next table starts at 2293 + 12 =
		// 2305.
		Add(new() { Name = "sIgnPerGearCorr", Id = 29, Count = 2, SizeX = 6, SizeY = 1, Offset = 2293 });
		Add(new() { Name = "sIgnStartAngle", Id = 30, Count = 2, SizeX = 8, SizeY = 1, Offset = 2305 });
		Add(new() { Name = "DwellByVolt", Id = 31, Count = 1, SizeX = 8, SizeY = 1, Offset = 2321 });
		Add(new() { Name = "DwellByRpm", Id = 32, Count = 1, SizeX = 9, SizeY = 1, Offset = 2329 });
		Add(new() { Name = "KnockGain", Id = 33, Count = 1, SizeX = 9, SizeY = 1, Offset = 2338 });
		Add(new() { Name = "BoostBaseDuty", Id = 34, Count = 2, SizeX = 12, SizeY = 1, Offset = 2347 });
		Add(new() { Name = "BoostTargetByRpm", Id = 35, Count = 2, SizeX = 12, SizeY = 1, Offset = 2371 });
		// Eleven cells taken twice is 22, which moves the next offset from 2395 to 2417.
		Add(new() { Name = "BoostTargetLimitByTps", Id = 36, Count = 2, SizeX = 11, SizeY = 1, Offset = 2395 });
		Add(new() { Name = "sBoostBaseDutyPerGearCorr", Id = 37, Count = 2, SizeX = 6, SizeY = 1, Offset = 2417 });
		Add(new() { Name = "sBoostBaseDutyIatCorr", Id = 38, Count = 2, SizeX = 12, SizeY = 1, Offset = 2429 });
		Add(new() { Name = "BoostTargetLimitPerGear", Id = 39, Count = 2, SizeX = 6, SizeY = 1, Offset = 2453 });
		Add(new() { Name = "BoostBaseDuty3d", Id = 40, Count = 2, SizeX = 12, SizeY = 16, Offset = 2465 });
		Add(new() { Name = "DbwMaxPosLimitByRpm", Id = 41, Count = 2, SizeX = 16, SizeY = 1, Offset = 2849 });
		// Count 1 here, unlike the Count-2 tables on either side, so this table spans 16 cells
		// rather than 32.
		Add(new() { Name = "DbwMinPosLimitByRpm", Id = 42, Count = 1, SizeX = 16, SizeY = 1, Offset = 2881 });
		Add(new() { Name = "DbwRpmLimit", Id = 43, Count = 2, SizeX = 16, SizeY = 1, Offset = 2897 });
		Add(new() { Name = "DbwBoostLimit3d", Id = 44, Count = 2, SizeX = 12, SizeY = 16, Offset = 2929 });
		Add(new() { Name = "IdleRpm", Id = 45, Count = 1, SizeX = 16, SizeY = 1, Offset = 3313 });
		Add(new() { Name = "sMethanolInjCorr", Id = 46, Count = 1, SizeX = 12, SizeY = 1, Offset = 3329 });
		Add(new() { Name = "sMethanolAngleCorr", Id = 47, Count = 1, SizeX = 12, SizeY = 1, Offset = 3341 });
		Add(new() { Name = "FlexFuelInjCorr", Id = 48, Count = 1, SizeX = 11, SizeY = 1, Offset = 3353 });
		Add(new() { Name = "sFlexFuelAngleCorr", Id = 49, Count = 1, SizeX = 11, SizeY = 1, Offset = 3364 });
		Add(new() { Name = "OutputPwmTable3d", Id = 50, Count = 1, SizeX = 12, SizeY = 16, Offset = 3375 });
		// The only 2D grid that is not 16 rows deep: 11 × 6 = 66 cells, so the next table starts
		// at 3567 + 66 = 3633.
		Add(new() { Name = "AtShiftPoints3d", Id = 51, Count = 1, SizeX = 11, SizeY = 6, Offset = 3567 });
		Add(new() { Name = "AtOilTConv", Id = 52, Count = 1, SizeX = 16, SizeY = 1, Offset = 3633 });
		Add(new() { Name = "AtLinePressureByLoad", Id = 53, Count = 1, SizeX = 16, SizeY = 1, Offset = 3649 });
		Add(new() { Name = "AtLinePressureByTemp", Id = 54, Count = 1, SizeX = 16, SizeY = 1, Offset = 3665 });
		Add(new() { Name = "ProtectionRpmLimitPerGear", Id = 55, Count = 1, SizeX = 6, SizeY = 1, Offset = 3681 });
		// This is the final entry. At 12 × 16 = 192 cells it ends at 3879, inside TotalSize.
		Add(new() { Name = "EgrPos3d", Id = 56, Count = 1, SizeX = 12, SizeY = 16, Offset = 3687 });
	}
}
