/*
 * Lists where each calibration table lies in one flat v5.9 table image, built once in the
 * constructor. Entries go in Id order, and each Id equals its list index, from 0 to 66. Each
 * Offset is the sum of Count × SizeX × SizeY over all earlier entries, so tables sit back to back
 * with no gaps or overlaps. The last table ends at 3339, inside TotalSize of 3456.
 */
namespace EmsProtocol_v59;

/// <summary>
/// Таблицы прошивки v5.9: in eTableId order, each table shaped as the same-named table of the
/// v5.2 map (the s prefix aside), at running offsets. A table the v5.2 map lacks holds one
/// row of 16 cells, or of 6 cells for a per-gear or by-speed table.
/// </summary>
public class InventTables : System.Collections.Generic.List<Invent.Calibrations.InventTableDesc>
{
	/// <summary>
	/// Size of the whole image in 64-cell blocks: 54 × 64 = 3456. C# constants may use ones
	/// declared after them, so this order is fine.
	/// </summary>
	public const int TotalSize = BlockCount * BlockSize;
	/// <summary>
	/// Any change to the entries must keep the end of the last table within 54 × 64. That end is
	/// now 3333 + 6 = 3339, leaving 117 cells unused.
	/// </summary>
	public const int BlockCount = 54;
	/// <summary>
	/// Matches the 64-byte Data array of the table read and write messages declared in this
	/// protocol, so the image splits into that many such blocks.
	/// </summary>
	public const int BlockSize = 64;

	/// <summary>
	/// Every Offset is written out by hand, not computed. Resizing or inserting a table means
	/// shifting every later Offset by the same number of cells.
	/// </summary>
	public InventTables()
	{
		// Single-row axis grids come first from offset 0. Their 8 + 16 + 12 + 12 cells put the
		// next table at 48.
		Add(new() { Name = "GridRpm8IdleAngle", Id = 0, Count = 1, SizeX = 8, SizeY = 1, Offset = 0 });
		Add(new() { Name = "GridRpm16", Id = 1, Count = 1, SizeX = 16, SizeY = 1, Offset = 8 });
		Add(new() { Name = "GridRpm12", Id = 2, Count = 1, SizeX = 12, SizeY = 1, Offset = 24 });
		Add(new() { Name = "GridRpmBoost", Id = 3, Count = 1, SizeX = 12, SizeY = 1, Offset = 36 });
		// Named with the s prefix, unlike the other temperature tables around it. It spans 16
		// cells, from 48 to 64.
		Add(new() { Name = "sDefaultAirTCorr", Id = 4, Count = 1, SizeX = 16, SizeY = 1, Offset = 48 });
		Add(new() { Name = "SensorCltConv", Id = 5, Count = 1, SizeX = 16, SizeY = 1, Offset = 64 });
		Add(new() { Name = "SensorIatConv", Id = 6, Count = 1, SizeX = 16, SizeY = 1, Offset = 80 });
		Add(new() { Name = "SensorFuelTConv", Id = 7, Count = 1, SizeX = 16, SizeY = 1, Offset = 96 });
		Add(new() { Name = "SensorOilTConv", Id = 8, Count = 1, SizeX = 16, SizeY = 1, Offset = 112 });
		// Nine cells, from 128 to 137.
		Add(new() { Name = "SensorThrottle100kpa", Id = 9, Count = 1, SizeX = 9, SizeY = 1, Offset = 128 });
		// A single 12-cell row at 137, so InjVe3d starts at 137 + 12 = 149.
		Add(new() { Name = "SensorAirChargeHeatSoak", Id = 10, Count = 1, SizeX = 12, SizeY = 1, Offset = 137 });
		// Count 2 doubles the space: 2 × 16 × 16 = 512 cells, so InjLambdaMult3d starts at 661.
		Add(new() { Name = "InjVe3d", Id = 11, Count = 2, SizeX = 16, SizeY = 16, Offset = 149 });
		Add(new() { Name = "InjLambdaMult3d", Id = 12, Count = 2, SizeX = 12, SizeY = 16, Offset = 661 });
		Add(new() { Name = "sInjAngle3d", Id = 13, Count = 2, SizeX = 12, SizeY = 16, Offset = 1045 });
		Add(new() { Name = "InjLag", Id = 14, Count = 2, SizeX = 8, SizeY = 1, Offset = 1429 });
		Add(new() { Name = "InjTransientByRpm", Id = 15, Count = 2, SizeX = 9, SizeY = 1, Offset = 1445 });
		Add(new() { Name = "InjFlowCorr", Id = 16, Count = 2, SizeX = 12, SizeY = 1, Offset = 1463 });
		Add(new() { Name = "InjCltCorr", Id = 17, Count = 2, SizeX = 16, SizeY = 1, Offset = 1487 });
		// Count 1 here, so 16 cells rather than 32: 1519 + 16 = 1535.
		Add(new() { Name = "sInjChargeTCorr", Id = 18, Count = 1, SizeX = 16, SizeY = 1, Offset = 1519 });
		Add(new() { Name = "sInjPerCylCorr", Id = 19, Count = 2, SizeX = 8, SizeY = 1, Offset = 1535 });
		Add(new() { Name = "sInjFuelTCorr", Id = 20, Count = 2, SizeX = 16, SizeY = 1, Offset = 1551 });
		Add(new() { Name = "sInjFuelPCorr", Id = 21, Count = 2, SizeX = 16, SizeY = 1, Offset = 1583 });
		Add(new() { Name = "sInjFuelPLagCorr", Id = 22, Count = 2, SizeX = 16, SizeY = 1, Offset = 1615 });
		// No 16-cell table sits between sInjFuelPLagCorr and this one, so it starts right after
		// it: 1615 + 32 = 1647.
		Add(new() { Name = "sIgnAngle3d", Id = 23, Count = 2, SizeX = 16, SizeY = 16, Offset = 1647 });
		Add(new() { Name = "sIgnIdleAngle", Id = 24, Count = 2, SizeX = 8, SizeY = 1, Offset = 2159 });
		Add(new() { Name = "sIgnCltCorr", Id = 25, Count = 2, SizeX = 16, SizeY = 1, Offset = 2175 });
		Add(new() { Name = "sIgnChargeTCorr", Id = 26, Count = 2, SizeX = 16, SizeY = 1, Offset = 2207 });
		Add(new() { Name = "sIgnAccelCorrByRpm", Id = 27, Count = 2, SizeX = 9, SizeY = 1, Offset = 2239 });
		Add(new() { Name = "sIgnPerCylCorr", Id = 28, Count = 2, SizeX = 8, SizeY = 1, Offset = 2257 });
		Add(new() { Name = "sIgnPerGearCorr", Id = 29, Count = 2, SizeX = 6, SizeY = 1, Offset = 2273 });
		Add(new() { Name = "DwellByVolt", Id = 30, Count = 1, SizeX = 8, SizeY = 1, Offset = 2285 });
		Add(new() { Name = "DwellByRpm", Id = 31, Count = 1, SizeX = 9, SizeY = 1, Offset = 2293 });
		Add(new() { Name = "KnockGain", Id = 32, Count = 1, SizeX = 9, SizeY = 1, Offset = 2302 });
		Add(new() { Name = "BoostBaseDuty", Id = 33, Count = 2, SizeX = 12, SizeY = 1, Offset = 2311 });
		Add(new() { Name = "BoostTargetByRpm", Id = 34, Count = 2, SizeX = 12, SizeY = 1, Offset = 2335 });
		// Eleven cells per copy, two copies: 2359 + 22 = 2381.
		Add(new() { Name = "BoostTargetLimitByTps", Id = 35, Count = 2, SizeX = 11, SizeY = 1, Offset = 2359 });
		Add(new() { Name = "sBoostBaseDutyPerGearCorr", Id = 36, Count = 2, SizeX = 6, SizeY = 1, Offset = 2381 });
		Add(new() { Name = "sBoostBaseDutyIatCorr", Id = 37, Count = 2, SizeX = 12, SizeY = 1, Offset = 2393 });
		Add(new() { Name = "BoostTargetLimitPerGear", Id = 38, Count = 2, SizeX = 6, SizeY = 1, Offset = 2417 });
		Add(new() { Name = "DbwMaxPosLimitByRpm", Id = 39, Count = 2, SizeX = 16, SizeY = 1, Offset = 2429 });
		Add(new() { Name = "DbwMinPosLimitByRpm", Id = 40, Count = 1, SizeX = 16, SizeY = 1, Offset = 2461 });
		Add(new() { Name = "DbwRpmLimit", Id = 41, Count = 2, SizeX = 16, SizeY = 1, Offset = 2477 });
		Add(new() { Name = "IdleRpm", Id = 42, Count = 1, SizeX = 16, SizeY = 1, Offset = 2509 });
		Add(new() { Name = "sMethanolInjCorr", Id = 43, Count = 1, SizeX = 12, SizeY = 1, Offset = 2525 });
		Add(new() { Name = "sMethanolAngleCorr", Id = 44, Count = 1, SizeX = 12, SizeY = 1, Offset = 2537 });
		Add(new() { Name = "FlexFuelInjCorr", Id = 45, Count = 1, SizeX = 11, SizeY = 1, Offset = 2549 });
		Add(new() { Name = "sFlexFuelAngleCorr", Id = 46, Count = 1, SizeX = 11, SizeY = 1, Offset = 2560 });
		// Each of these three 12 × 16 tables takes 192 cells: 2571 + 3 × 192 = 3147.
		Add(new() { Name = "sVvt1Angle3d", Id = 47, Count = 1, SizeX = 12, SizeY = 16, Offset = 2571 });
		Add(new() { Name = "sVvt2Angle3d", Id = 48, Count = 1, SizeX = 12, SizeY = 16, Offset = 2763 });
		Add(new() { Name = "OutputPwmTable3d", Id = 49, Count = 1, SizeX = 12, SizeY = 16, Offset = 2955 });
		// 11 × 6 = 66 cells, ending at 3213.
		Add(new() { Name = "AtShiftPoints3d", Id = 50, Count = 1, SizeX = 11, SizeY = 6, Offset = 3147 });
		Add(new() { Name = "AtOilTConv", Id = 51, Count = 1, SizeX = 16, SizeY = 1, Offset = 3213 });
		Add(new() { Name = "AtLinePressureByLoad", Id = 52, Count = 1, SizeX = 16, SizeY = 1, Offset = 3229 });
		Add(new() { Name = "AtLinePressureByTemp", Id = 53, Count = 1, SizeX = 16, SizeY = 1, Offset = 3245 });
		// Twelve single-row, 6-cell tables follow, paired Up and Down, from 3261 to 3261 + 12 × 6
		// = 3333. Their Ids run 54 to 65.
		Add(new() { Name = "sAtAngleRetardPerGearUp", Id = 54, Count = 1, SizeX = 6, SizeY = 1, Offset = 3261 });
		Add(new() { Name = "sAtAngleRetardPerGearDown", Id = 55, Count = 1, SizeX = 6, SizeY = 1, Offset = 3267 });
		Add(new() { Name = "AtPrefillTimePerGearUp", Id = 56, Count = 1, SizeX = 6, SizeY = 1, Offset = 3273 });
		Add(new() { Name = "AtPrefillTimePerGearDown", Id = 57, Count = 1, SizeX = 6, SizeY = 1, Offset = 3279 });
		Add(new() { Name = "AtShiftTimePerGearUp", Id = 58, Count = 1, SizeX = 6, SizeY = 1, Offset = 3285 });
		Add(new() { Name = "AtShiftTimePerGearDown", Id = 59, Count = 1, SizeX = 6, SizeY = 1, Offset = 3291 });
		// Still 6 cells each: 3297 + 6 = 3303 for the Down partner.
		Add(new() { Name = "AtAfterShiftTimePerGearUp", Id = 60, Count = 1, SizeX = 6, SizeY = 1, Offset = 3297 });
		Add(new() { Name = "AtAfterShiftTimePerGearDown", Id = 61, Count = 1, SizeX = 6, SizeY = 1, Offset = 3303 });
		Add(new() { Name = "AtPrefillLevelPerGearUp", Id = 62, Count = 1, SizeX = 6, SizeY = 1, Offset = 3309 });
		Add(new() { Name = "AtPrefillLevelPerGearDown", Id = 63, Count = 1, SizeX = 6, SizeY = 1, Offset = 3315 });
		// The by-speed pair also holds 6 cells each, ending at 3333.
		Add(new() { Name = "AtShiftBySpeedUp", Id = 64, Count = 1, SizeX = 6, SizeY = 1, Offset = 3321 });
		Add(new() { Name = "AtShiftBySpeedDown", Id = 65, Count = 1, SizeX = 6, SizeY = 1, Offset = 3327 });
		// Last entry: 3333 + 6 = 3339, the end that TotalSize must cover.
		Add(new() { Name = "ProtectionRpmLimitPerGear", Id = 66, Count = 1, SizeX = 6, SizeY = 1, Offset = 3333 });
	}
}
