/*
 * Lists where each calibration table lies in one flat v5.3 table image, built once in the
 * constructor. Entries go in Id order, and each Id equals its list index, from 0 to 53. Each
 * Offset is the sum of Count × SizeX × SizeY over all earlier entries, so tables sit back to back
 * with no gaps or overlaps. The last table ends at 3255, inside TotalSize of 3264.
 */
namespace EmsProtocol_v53;

/// <summary>
/// Таблицы прошивки v5.3: in eTableId order, each table shaped as the same-named table of the
/// v5.2 map (the s prefix aside), at running offsets. A table the v5.2 map lacks holds one
/// row of 16 cells, or of 6 cells for a per-gear or by-speed table.
/// </summary>
public class InventTables : System.Collections.Generic.List<Invent.Calibrations.InventTableDesc>
{
	/// <summary>
	/// Size of the whole image in 64-cell blocks: 51 × 64 = 3264. C# constants may use ones
	/// declared after them, so this order is fine.
	/// </summary>
	public const int TotalSize = BlockCount * BlockSize;
	/// <summary>
	/// 51 is the fewest blocks that hold the 3255 cells the entries span, since 50 × 64 = 3200
	/// falls short. Growing any table past the 9 spare cells needs a larger count.
	/// </summary>
	public const int BlockCount = 51;
	/// <summary>
	/// Matches the 64-byte Data array of the table read and write messages declared in this
	/// protocol, so the image splits into that many such blocks.
	/// </summary>
	public const int BlockSize = 64;

	/// <summary>
	/// Nothing is computed here: every Offset is written out by hand. Resizing one table means
	/// shifting every later Offset by the same amount.
	/// </summary>
	public InventTables()
	{
		// Single-row axis grids come first from offset 0. Their 8 + 16 + 12 + 12 cells put the
		// next table at 48.
		Add(new() { Name = "GridRpm8IdleAngle", Id = 0, Count = 1, SizeX = 8, SizeY = 1, Offset = 0 });
		Add(new() { Name = "GridRpm16", Id = 1, Count = 1, SizeX = 16, SizeY = 1, Offset = 8 });
		Add(new() { Name = "GridRpm12", Id = 2, Count = 1, SizeX = 12, SizeY = 1, Offset = 24 });
		Add(new() { Name = "GridRpmBoost", Id = 3, Count = 1, SizeX = 12, SizeY = 1, Offset = 36 });
		Add(new() { Name = "DefaultAirTCorr", Id = 4, Count = 1, SizeX = 16, SizeY = 1, Offset = 48 });
		Add(new() { Name = "SensorCltConv", Id = 5, Count = 1, SizeX = 16, SizeY = 1, Offset = 64 });
		Add(new() { Name = "SensorIatConv", Id = 6, Count = 1, SizeX = 16, SizeY = 1, Offset = 80 });
		Add(new() { Name = "SensorFuelTConv", Id = 7, Count = 1, SizeX = 16, SizeY = 1, Offset = 96 });
		Add(new() { Name = "SensorOilTConv", Id = 8, Count = 1, SizeX = 16, SizeY = 1, Offset = 112 });
		// Nine cells, so InjVe3d starts at 128 + 9 = 137. Tables are packed with no alignment to
		// 16 or 64.
		Add(new() { Name = "SensorThrottle100kpa", Id = 9, Count = 1, SizeX = 9, SizeY = 1, Offset = 128 });
		// Count 2 doubles the space: 2 × 16 × 16 = 512 cells, so the next table starts at 137 +
		// 512 = 649.
		Add(new() { Name = "InjVe3d", Id = 10, Count = 2, SizeX = 16, SizeY = 16, Offset = 137 });
		Add(new() { Name = "InjLambdaMult3d", Id = 11, Count = 2, SizeX = 12, SizeY = 16, Offset = 649 });
		// 2 × 12 × 16 = 384 cells, from 1033 up to 1417, where InjLag begins.
		Add(new() { Name = "sInjAngle3d", Id = 12, Count = 2, SizeX = 12, SizeY = 16, Offset = 1033 });
		Add(new() { Name = "InjLag", Id = 13, Count = 2, SizeX = 8, SizeY = 1, Offset = 1417 });
		Add(new() { Name = "InjTransientByRpm", Id = 14, Count = 2, SizeX = 9, SizeY = 1, Offset = 1433 });
		Add(new() { Name = "InjFlowCorr", Id = 15, Count = 2, SizeX = 12, SizeY = 1, Offset = 1451 });
		Add(new() { Name = "InjCltCorr", Id = 16, Count = 2, SizeX = 16, SizeY = 1, Offset = 1475 });
		Add(new() { Name = "sInjChargeTCorr", Id = 17, Count = 1, SizeX = 16, SizeY = 1, Offset = 1507 });
		Add(new() { Name = "sInjPerCylCorr", Id = 18, Count = 2, SizeX = 8, SizeY = 1, Offset = 1523 });
		Add(new() { Name = "sInjFuelTCorr", Id = 19, Count = 2, SizeX = 16, SizeY = 1, Offset = 1539 });
		Add(new() { Name = "sInjFuelPCorr", Id = 20, Count = 2, SizeX = 16, SizeY = 1, Offset = 1571 });
		Add(new() { Name = "sInjFuelPLagCorr", Id = 21, Count = 2, SizeX = 16, SizeY = 1, Offset = 1603 });
		Add(new() { Name = "sIgnAngle3d", Id = 22, Count = 2, SizeX = 16, SizeY = 16, Offset = 1635 });
		Add(new() { Name = "sIgnIdleAngle", Id = 23, Count = 2, SizeX = 8, SizeY = 1, Offset = 2147 });
		Add(new() { Name = "sIgnCltCorr", Id = 24, Count = 2, SizeX = 16, SizeY = 1, Offset = 2163 });
		Add(new() { Name = "sIgnChargeTCorr", Id = 25, Count = 2, SizeX = 16, SizeY = 1, Offset = 2195 });
		Add(new() { Name = "sIgnAccelCorrByRpm", Id = 26, Count = 2, SizeX = 9, SizeY = 1, Offset = 2227 });
		Add(new() { Name = "sIgnPerCylCorr", Id = 27, Count = 2, SizeX = 8, SizeY = 1, Offset = 2245 });
		Add(new() { Name = "sIgnPerGearCorr", Id = 28, Count = 2, SizeX = 6, SizeY = 1, Offset = 2261 });
		// Count 1 keeps a single copy: 8 cells, from 2273 to 2281.
		Add(new() { Name = "DwellByVolt", Id = 29, Count = 1, SizeX = 8, SizeY = 1, Offset = 2273 });
		Add(new() { Name = "DwellByRpm", Id = 30, Count = 1, SizeX = 9, SizeY = 1, Offset = 2281 });
		Add(new() { Name = "KnockGain", Id = 31, Count = 1, SizeX = 9, SizeY = 1, Offset = 2290 });
		Add(new() { Name = "BoostBaseDuty", Id = 32, Count = 2, SizeX = 12, SizeY = 1, Offset = 2299 });
		Add(new() { Name = "BoostTargetByRpm", Id = 33, Count = 2, SizeX = 12, SizeY = 1, Offset = 2323 });
		Add(new() { Name = "BoostTargetLimitByTps", Id = 34, Count = 2, SizeX = 11, SizeY = 1, Offset = 2347 });
		Add(new() { Name = "sBoostBaseDutyPerGearCorr", Id = 35, Count = 2, SizeX = 6, SizeY = 1, Offset = 2369 });
		Add(new() { Name = "sBoostBaseDutyIatCorr", Id = 36, Count = 2, SizeX = 12, SizeY = 1, Offset = 2381 });
		Add(new() { Name = "BoostTargetLimitPerGear", Id = 37, Count = 2, SizeX = 6, SizeY = 1, Offset = 2405 });
		// Count 2 gives 32 cells, but the next entry has Count 1 and takes 16: 2417, then 2449,
		// then 2465.
		Add(new() { Name = "DbwMaxPosLimitByRpm", Id = 38, Count = 2, SizeX = 16, SizeY = 1, Offset = 2417 });
		Add(new() { Name = "DbwMinPosLimitByRpm", Id = 39, Count = 1, SizeX = 16, SizeY = 1, Offset = 2449 });
		Add(new() { Name = "DbwRpmLimit", Id = 40, Count = 2, SizeX = 16, SizeY = 1, Offset = 2465 });
		Add(new() { Name = "IdleRpm", Id = 41, Count = 1, SizeX = 16, SizeY = 1, Offset = 2497 });
		Add(new() { Name = "sMethanolInjCorr", Id = 42, Count = 1, SizeX = 12, SizeY = 1, Offset = 2513 });
		Add(new() { Name = "sMethanolAngleCorr", Id = 43, Count = 1, SizeX = 12, SizeY = 1, Offset = 2525 });
		Add(new() { Name = "FlexFuelInjCorr", Id = 44, Count = 1, SizeX = 11, SizeY = 1, Offset = 2537 });
		Add(new() { Name = "sFlexFuelAngleCorr", Id = 45, Count = 1, SizeX = 11, SizeY = 1, Offset = 2548 });
		// Each of these three 12 × 16 tables takes 192 cells: 2559 + 3 × 192 = 3135.
		Add(new() { Name = "sVvt1Angle3d", Id = 46, Count = 1, SizeX = 12, SizeY = 16, Offset = 2559 });
		Add(new() { Name = "sVvt2Angle3d", Id = 47, Count = 1, SizeX = 12, SizeY = 16, Offset = 2751 });
		Add(new() { Name = "OutputPwmTable3d", Id = 48, Count = 1, SizeX = 12, SizeY = 16, Offset = 2943 });
		// 11 × 6 = 66 cells, ending at 3201.
		Add(new() { Name = "AtShiftPoints3d", Id = 49, Count = 1, SizeX = 11, SizeY = 6, Offset = 3135 });
		Add(new() { Name = "AtOilTConv", Id = 50, Count = 1, SizeX = 16, SizeY = 1, Offset = 3201 });
		Add(new() { Name = "AtLinePressureByLoad", Id = 51, Count = 1, SizeX = 16, SizeY = 1, Offset = 3217 });
		Add(new() { Name = "AtLinePressureByTemp", Id = 52, Count = 1, SizeX = 16, SizeY = 1, Offset = 3233 });
		// Last entry: 3249 + 6 = 3255, nine cells short of TotalSize.
		Add(new() { Name = "ProtectionRpmLimitPerGear", Id = 53, Count = 1, SizeX = 6, SizeY = 1, Offset = 3249 });
	}
}
