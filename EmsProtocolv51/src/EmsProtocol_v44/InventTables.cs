/*
 * Builds the fixed layout of the calibration area as 58 table descriptors, each with a name, Id,
 * copy count, width, height and start offset. The constructor adds them in Id order, and each Id
 * equals the descriptor's list index. Every Offset is the previous Offset plus the previous
 * table's Count × SizeX × SizeY, so tables sit end to end with no padding. The constants give the
 * size of the whole area, and the packed tables fit inside it.
 */
namespace EmsProtocol_v44;

/// <summary>
/// Таблицы прошивки v4.4: in eTableId order, each table shaped as the same-named table of the
/// v4.2 map (the s prefix aside), at running offsets. A table the v4.2 map lacks holds one
/// row of 16 cells, or of 6 cells for a per-gear or by-speed table.
/// </summary>
public class InventTables : System.Collections.Generic.List<Invent.Calibrations.InventTableDesc>
{
	/// <summary>
	/// 61 × 64 = 3904 cells. The last table ends at 3895, so 9 cells stay after it. C# constants
	/// may refer to constants declared after them, so this line can come first.
	/// </summary>
	public const int TotalSize = BlockCount * BlockSize;
	public const int BlockCount = 61;
	public const int BlockSize = 64;

	/// <summary>
	/// The order of the Add calls is the layout itself. Inserting, removing or resizing a table
	/// shifts the start of every later table, so each later Offset must be summed again.
	/// </summary>
	public InventTables()
	{
		// The first table starts at 0 and holds 8 × 1 cells in one copy, so the next table starts
		// at 8.
		Add(new() { Name = "GridRpm8IdleAngle", Id = 0, Count = 1, SizeX = 8, SizeY = 1, Offset = 0 });
		Add(new() { Name = "GridRpm16", Id = 1, Count = 1, SizeX = 16, SizeY = 1, Offset = 8 });
		Add(new() { Name = "GridRpm12", Id = 2, Count = 1, SizeX = 12, SizeY = 1, Offset = 24 });
		Add(new() { Name = "GridRpmBoost", Id = 3, Count = 1, SizeX = 12, SizeY = 1, Offset = 36 });
		Add(new() { Name = "DefaultAirTCorr", Id = 4, Count = 1, SizeX = 16, SizeY = 1, Offset = 48 });
		Add(new() { Name = "SensorCltConv", Id = 5, Count = 1, SizeX = 16, SizeY = 1, Offset = 64 });
		Add(new() { Name = "SensorIatConv", Id = 6, Count = 1, SizeX = 16, SizeY = 1, Offset = 80 });
		Add(new() { Name = "SensorFuelTConv", Id = 7, Count = 1, SizeX = 16, SizeY = 1, Offset = 96 });
		Add(new() { Name = "SensorOilTConv", Id = 8, Count = 1, SizeX = 16, SizeY = 1, Offset = 112 });
		// Offsets are not rounded up to any boundary. This 9-cell row runs from 128 and ends at
		// 137, which is exactly where the next table starts.
		Add(new() { Name = "SensorThrottle100kpa", Id = 9, Count = 1, SizeX = 9, SizeY = 1, Offset = 128 });
		// Count multiplies the size. Two 16 × 16 copies take 2 × 256 = 512 cells, so the next
		// table starts at 137 + 512 = 649.
		Add(new() { Name = "InjVe3d", Id = 10, Count = 2, SizeX = 16, SizeY = 16, Offset = 137 });
		Add(new() { Name = "InjLambdaMult3d", Id = 11, Count = 2, SizeX = 12, SizeY = 16, Offset = 649 });
		Add(new() { Name = "sInjAngle3d", Id = 12, Count = 2, SizeX = 12, SizeY = 16, Offset = 1033 });
		Add(new() { Name = "InjLag", Id = 13, Count = 2, SizeX = 8, SizeY = 1, Offset = 1417 });
		Add(new() { Name = "InjTransientByRpm", Id = 14, Count = 2, SizeX = 9, SizeY = 1, Offset = 1433 });
		Add(new() { Name = "InjFlowCorr", Id = 15, Count = 2, SizeX = 12, SizeY = 1, Offset = 1451 });
		Add(new() { Name = "InjCltCorr", Id = 16, Count = 2, SizeX = 16, SizeY = 1, Offset = 1475 });
		// Count is 1 here, so only one 16-cell row is reserved: 1507 + 16 = 1523. Its neighbours
		// each take two copies.
		Add(new() { Name = "sInjChargeTCorr", Id = 17, Count = 1, SizeX = 16, SizeY = 1, Offset = 1507 });
		Add(new() { Name = "sInjPerCylCorr", Id = 18, Count = 2, SizeX = 8, SizeY = 1, Offset = 1523 });
		Add(new() { Name = "sInjFuelTCorr", Id = 19, Count = 2, SizeX = 16, SizeY = 1, Offset = 1539 });
		Add(new() { Name = "sInjFuelPCorr", Id = 20, Count = 2, SizeX = 16, SizeY = 1, Offset = 1571 });
		Add(new() { Name = "sInjFuelPLagCorr", Id = 21, Count = 2, SizeX = 16, SizeY = 1, Offset = 1603 });
		Add(new() { Name = "sInjAngleChargeTCorr3d", Id = 22, Count = 1, SizeX = 16, SizeY = 1, Offset = 1635 });
		Add(new() { Name = "InjPreliminary", Id = 23, Count = 2, SizeX = 16, SizeY = 1, Offset = 1651 });
		Add(new() { Name = "sIgnAngle3d", Id = 24, Count = 2, SizeX = 16, SizeY = 16, Offset = 1683 });
		Add(new() { Name = "sIgnIdleAngle", Id = 25, Count = 2, SizeX = 8, SizeY = 1, Offset = 2195 });
		Add(new() { Name = "sIgnCltCorr", Id = 26, Count = 2, SizeX = 16, SizeY = 1, Offset = 2211 });
		Add(new() { Name = "sIgnChargeTCorr", Id = 27, Count = 2, SizeX = 16, SizeY = 1, Offset = 2243 });
		Add(new() { Name = "sIgnAccelCorrByRpm", Id = 28, Count = 2, SizeX = 9, SizeY = 1, Offset = 2275 });
		Add(new() { Name = "sIgnPerCylCorr", Id = 29, Count = 2, SizeX = 8, SizeY = 1, Offset = 2293 });
		// Each copy has 6 cells and there are two copies, so the table ends at 2309 + 12 = 2321.
		Add(new() { Name = "sIgnPerGearCorr", Id = 30, Count = 2, SizeX = 6, SizeY = 1, Offset = 2309 });
		Add(new() { Name = "sIgnStartAngle", Id = 31, Count = 2, SizeX = 8, SizeY = 1, Offset = 2321 });
		Add(new() { Name = "DwellByVolt", Id = 32, Count = 1, SizeX = 8, SizeY = 1, Offset = 2337 });
		Add(new() { Name = "DwellByRpm", Id = 33, Count = 1, SizeX = 9, SizeY = 1, Offset = 2345 });
		Add(new() { Name = "KnockGain", Id = 34, Count = 1, SizeX = 9, SizeY = 1, Offset = 2354 });
		Add(new() { Name = "BoostBaseDuty", Id = 35, Count = 2, SizeX = 12, SizeY = 1, Offset = 2363 });
		Add(new() { Name = "BoostTargetByRpm", Id = 36, Count = 2, SizeX = 12, SizeY = 1, Offset = 2387 });
		Add(new() { Name = "BoostTargetLimitByTps", Id = 37, Count = 2, SizeX = 11, SizeY = 1, Offset = 2411 });
		Add(new() { Name = "sBoostBaseDutyPerGearCorr", Id = 38, Count = 2, SizeX = 6, SizeY = 1, Offset = 2433 });
		Add(new() { Name = "sBoostBaseDutyIatCorr", Id = 39, Count = 2, SizeX = 12, SizeY = 1, Offset = 2445 });
		Add(new() { Name = "BoostTargetLimitPerGear", Id = 40, Count = 2, SizeX = 6, SizeY = 1, Offset = 2469 });
		// This 3D table takes 2 × 12 × 16 = 384 cells, which puts the next table at 2481 + 384 =
		// 2865.
		Add(new() { Name = "BoostBaseDuty3d", Id = 41, Count = 2, SizeX = 12, SizeY = 16, Offset = 2481 });
		Add(new() { Name = "DbwMaxPosLimitByRpm", Id = 42, Count = 2, SizeX = 16, SizeY = 1, Offset = 2865 });
		Add(new() { Name = "DbwMinPosLimitByRpm", Id = 43, Count = 1, SizeX = 16, SizeY = 1, Offset = 2897 });
		Add(new() { Name = "DbwRpmLimit", Id = 44, Count = 2, SizeX = 16, SizeY = 1, Offset = 2913 });
		Add(new() { Name = "DbwBoostLimit3d", Id = 45, Count = 2, SizeX = 12, SizeY = 16, Offset = 2945 });
		Add(new() { Name = "IdleRpm", Id = 46, Count = 1, SizeX = 16, SizeY = 1, Offset = 3329 });
		Add(new() { Name = "sMethanolInjCorr", Id = 47, Count = 1, SizeX = 12, SizeY = 1, Offset = 3345 });
		Add(new() { Name = "sMethanolAngleCorr", Id = 48, Count = 1, SizeX = 12, SizeY = 1, Offset = 3357 });
		Add(new() { Name = "FlexFuelInjCorr", Id = 49, Count = 1, SizeX = 11, SizeY = 1, Offset = 3369 });
		Add(new() { Name = "sFlexFuelAngleCorr", Id = 50, Count = 1, SizeX = 11, SizeY = 1, Offset = 3380 });
		Add(new() { Name = "OutputPwmTable3d", Id = 51, Count = 1, SizeX = 12, SizeY = 16, Offset = 3391 });
		// This single 11 × 6 table spans 66 cells, so the next table starts at 3583 + 66 = 3649.
		Add(new() { Name = "AtShiftPoints3d", Id = 52, Count = 1, SizeX = 11, SizeY = 6, Offset = 3583 });
		Add(new() { Name = "AtOilTConv", Id = 53, Count = 1, SizeX = 16, SizeY = 1, Offset = 3649 });
		Add(new() { Name = "AtLinePressureByLoad", Id = 54, Count = 1, SizeX = 16, SizeY = 1, Offset = 3665 });
		Add(new() { Name = "AtLinePressureByTemp", Id = 55, Count = 1, SizeX = 16, SizeY = 1, Offset = 3681 });
		Add(new() { Name = "ProtectionRpmLimitPerGear", Id = 56, Count = 1, SizeX = 6, SizeY = 1, Offset = 3697 });
		// The last table takes 12 × 16 = 192 cells and ends at 3895. Any table added after it must
		// still end within TotalSize.
		Add(new() { Name = "EgrPos3d", Id = 57, Count = 1, SizeX = 12, SizeY = 16, Offset = 3703 });
	}
}
