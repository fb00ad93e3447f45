/*
 * Lists the v4.2 calibration tables in the firmware's memory block, with one descriptor per table
 * giving name, Id, copy count, dimensions and byte offset. The constructor adds them in Id order
 * from 0 to 56, so an entry's list index matches its Id. Offsets are packed: each equals the
 * previous offset plus Count × SizeX × SizeY, running from 0x0000 up to the end of EgrPos3d at
 * 0xF23. The block constants give the size of the whole area and how many BlockSize pieces it
 * divides into.
 */
using System.Collections.Generic;

namespace EmsProtocol_v42;

/// <summary>
/// Таблицы прошивки v4.2 (TotalSize = 0xF40 = 3904)
/// Нет таблиц: LambdaTargetConv, SensorBaroConv, SensorOilPConv,
///             SensorTps2Conv, PwmIdle, DbwPosByPedal
/// </summary>
public class InventTables : List<Invent.Calibrations.InventTableDesc>
{
	/// <summary>
	/// EgrPos3d, the last table, runs from 0xE63 for 12 × 16 = 0xC0 bytes to 0xF23, which leaves
	/// 0x1D (29) bytes of this area unassigned.
	/// </summary>
	public const int TotalSize = 0xF40;	// 3904 - величина читаемой/записываемой цельюприлошивки NVRAM блока
	/// <summary>
	/// 0xF40 divides by 64 exactly; with integer division, any remainder from a changed TotalSize
	/// would be dropped. BlockCount can read BlockSize before its declaration because constants
	/// allow that.
	/// </summary>
	public const int BlockCount = TotalSize / BlockSize;	// 61
	/// <summary>
	/// This equals ProtocolConstants.TABLES_BLOCK_SIZE by value only. The two are separate
	/// constants, so changing one leaves the other as it is.
	/// </summary>
	public const int BlockSize = 64;	// читается/пишется блоками такого размера 64

	/// <summary>
	/// Offsets and Ids are hard-coded. Adding or resizing a table requires shifting every later
	/// Offset by the change in Count × SizeX × SizeY and renumbering every later Id.
	/// </summary>
	public InventTables()
	{
		// Общие
		Add(new() { Name = "GridRpm8IdleAngle", Id = 0, Count = 1, SizeX = 8, SizeY = 1, Offset = 0x0000 });
		Add(new() { Name = "GridRpm16", Id = 1, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0008 });
		Add(new() { Name = "GridRpm12", Id = 2, Count = 1, SizeX = 12, SizeY = 1, Offset = 0x0018 });
		Add(new() { Name = "GridRpmBoost", Id = 3, Count = 1, SizeX = 12, SizeY = 1, Offset = 0x0024 });
		Add(new() { Name = "sDefaultAirTCorr", Id = 4, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0030 });

		// Датчики Нет: SensorBaroConv, SensorOilPConv, SensorTps2Conv
		Add(new() { Name = "SensorCltConv", Id = 5, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0040 });
		Add(new() { Name = "SensorIatConv", Id = 6, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0050 });
		Add(new() { Name = "SensorFuelTConv", Id = 7, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0060 });
		Add(new() { Name = "SensorOilTConv", Id = 8, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0070 });
		Add(new() { Name = "SensorThrottle100kpa", Id = 9, Count = 1, SizeX = 9, SizeY = 1, Offset = 0x0080 });
		Add(new() { Name = "SensorAirChargeHeatSoak", Id = 10, Count = 1, SizeX = 12, SizeY = 1, Offset = 0x0089 });

		// Топливоподача
		Add(new() { Name = "InjVe3d", Id = 11, Count = 2, SizeX = 16, SizeY = 16, Offset = 0x0095 });
		Add(new() { Name = "InjLambdaMult3d", Id = 12, Count = 2, SizeX = 12, SizeY = 16, Offset = 0x0295 });
		Add(new() { Name = "sInjAngle3d", Id = 13, Count = 2, SizeX = 12, SizeY = 16, Offset = 0x0415 });
		Add(new() { Name = "InjLag", Id = 14, Count = 2, SizeX = 8, SizeY = 1, Offset = 0x0595 });
		Add(new() { Name = "InjTransientByRpm", Id = 15, Count = 2, SizeX = 9, SizeY = 1, Offset = 0x05A5 });
		Add(new() { Name = "InjFlowCorr", Id = 16, Count = 2, SizeX = 12, SizeY = 1, Offset = 0x05B7 });
		Add(new() { Name = "InjCltCorr", Id = 17, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x05CF });
		Add(new() { Name = "sInjPerCylCorr", Id = 18, Count = 2, SizeX = 8, SizeY = 1, Offset = 0x05EF });
		Add(new() { Name = "sInjFuelTCorr", Id = 19, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x05FF });
		Add(new() { Name = "sInjFuelPCorr", Id = 20, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x061F });
		Add(new() { Name = "sInjFuelPLagCorr", Id = 21, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x063F });
		Add(new() { Name = "InjPreliminary", Id = 22, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x065F });

		// Зажигание
		Add(new() { Name = "sIgnAngle3d", Id = 23, Count = 2, SizeX = 16, SizeY = 16, Offset = 0x067F });
		Add(new() { Name = "sIgnIdleAngle", Id = 24, Count = 2, SizeX = 8, SizeY = 1, Offset = 0x087F });
		Add(new() { Name = "sIgnCltCorr", Id = 25, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x088F });
		Add(new() { Name = "sIgnChargeTCorr", Id = 26, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x08AF });
		Add(new() { Name = "sIgnAccelCorrByRpm", Id = 27, Count = 2, SizeX = 9, SizeY = 1, Offset = 0x08CF });
		Add(new() { Name = "sIgnPerCylCorr", Id = 28, Count = 2, SizeX = 8, SizeY = 1, Offset = 0x08E1 });
		Add(new() { Name = "sIgnPerGearCorr", Id = 29, Count = 2, SizeX = 6, SizeY = 1, Offset = 0x08F1 });
		Add(new() { Name = "sIgnStartAngle", Id = 30, Count = 2, SizeX = 8, SizeY = 1, Offset = 0x08FD });
		Add(new() { Name = "DwellByVolt", Id = 31, Count = 1, SizeX = 8, SizeY = 1, Offset = 0x090D });
		Add(new() { Name = "DwellByRpm", Id = 32, Count = 1, SizeX = 9, SizeY = 1, Offset = 0x0915 });
		Add(new() { Name = "KnockGain", Id = 33, Count = 1, SizeX = 9, SizeY = 1, Offset = 0x091E });

		// Наддув
		Add(new() { Name = "BoostBaseDuty", Id = 34, Count = 2, SizeX = 12, SizeY = 1, Offset = 0x0927 });
		Add(new() { Name = "BoostTargetByRpm", Id = 35, Count = 2, SizeX = 12, SizeY = 1, Offset = 0x093F });
		Add(new() { Name = "BoostTargetLimitByTps", Id = 36, Count = 2, SizeX = 11, SizeY = 1, Offset = 0x0957 });
		Add(new() { Name = "sBoostBaseDutyPerGearCorr", Id = 37, Count = 2, SizeX = 6, SizeY = 1, Offset = 0x096D });
		// sBoostBaseDutyPerGearCorr spans 2 × 6 = 12 bytes from 0x096D, so this table starts at
		// 0x0979. Its 2 × 12 = 0x18 bytes put BoostTargetLimitPerGear at 0x0991.
		Add(new() { Name = "sBoostBaseDutyIatCorr", Id = 38, Count = 2, SizeX = 12, SizeY = 1, Offset = 0x0979 });
		Add(new() { Name = "BoostTargetLimitPerGear", Id = 39, Count = 2, SizeX = 6, SizeY = 1, Offset = 0x0991 });
		// 0x0991 + 2 × 6 = 0x099D. The 0x180-byte 3D table then ends at 0x0B1D, where the throttle
		// tables begin.
		Add(new() { Name = "BoostBaseDuty3d", Id = 40, Count = 2, SizeX = 12, SizeY = 16, Offset = 0x099D });

		// Дроссельная заслонка
		Add(new() { Name = "DbwMaxPosLimitByRpm", Id = 41, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x0B1D });
		Add(new() { Name = "DbwMinPosLimitByRpm", Id = 42, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0B3D });
		Add(new() { Name = "DbwRpmLimit", Id = 43, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x0B4D });
		Add(new() { Name = "DbwBoostLimit3d", Id = 44, Count = 2, SizeX = 12, SizeY = 16, Offset = 0x0B6D });

		// Разное
		Add(new() { Name = "IdleRpm", Id = 45, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0CED });
		Add(new() { Name = "sMethanolInjCorr", Id = 46, Count = 1, SizeX = 12, SizeY = 1, Offset = 0x0CFD });
		Add(new() { Name = "sMethanolAngleCorr", Id = 47, Count = 1, SizeX = 12, SizeY = 1, Offset = 0x0D09 });
		// These two tables are 11 wide with Count = 1: 0x0D15 + 11 = 0x0D20 for the next one, and
		// 0x0D20 + 11 = 0x0D2B for OutputPwmTable3d.
		Add(new() { Name = "FlexFuelInjCorr", Id = 48, Count = 1, SizeX = 11, SizeY = 1, Offset = 0x0D15 });
		Add(new() { Name = "sFlexFuelAngleCorr", Id = 49, Count = 1, SizeX = 11, SizeY = 1, Offset = 0x0D20 });
		Add(new() { Name = "OutputPwmTable3d", Id = 50, Count = 1, SizeX = 12, SizeY = 16, Offset = 0x0D2B });

		// AT
		Add(new() { Name = "AtShiftPoints3d", Id = 51, Count = 1, SizeX = 11, SizeY = 6, Offset = 0x0DEB });
		// AtShiftPoints3d spans 11 × 6 = 0x42 bytes from 0x0DEB, so this table begins at 0x0E2D.
		Add(new() { Name = "AtOilTConv", Id = 52, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0E2D });
		Add(new() { Name = "AtLinePressureByLoad", Id = 53, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0E3D });
		// After this table, ProtectionRpmLimitPerGear takes six bytes at 0x0E5D, which puts
		// EgrPos3d at 0x0E63.
		Add(new() { Name = "AtLinePressureByTemp", Id = 54, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0E4D });

		// Защита
		Add(new() { Name = "ProtectionRpmLimitPerGear", Id = 55, Count = 1, SizeX = 6, SizeY = 1, Offset = 0x0E5D });

		// Доп.шлейф
		Add(new() { Name = "EgrPos3d", Id = 56, Count = 1, SizeX = 12, SizeY = 16, Offset = 0x0E63 });
	}
}
