/*
 * Describes the v4.1 calibration memory area as a list of table descriptors filled by the
 * constructor, each giving a name, Id, copy count, X and Y dimensions and byte offset. The entries
 * are packed back to back: every offset equals the previous offset plus Count × SizeX × SizeY,
 * starting at 0x0000 and ending at 0xEF5. Ids run from 0 to 53 in the order of the Add calls, so
 * each Id equals the entry's index in the list.
 */
namespace EmsProtocol_v41;

using System.Collections.Generic;
using InventTableDesc = Invent.Calibrations.InventTableDesc;

/// <summary>
/// Таблицы прошивки v4.1 (TotalSize = 0xF00 = 3840)
/// </summary>
public class InventTables : List<InventTableDesc>
{
	/// <summary>
	/// The last descriptor, EgrPos3d, starts at 0xE35 and spans 1 × 12 × 16 = 0xC0 bytes, ending at
	/// 0xEF5. That leaves 0xB (11) bytes at the end of this area covered by no table, so any new
	/// table must end at or below 0xF00.
	/// </summary>
	public const int TotalSize = 0xF00;	// 3840 - величина читаемой/записываемой цельюприлошивки NVRAM блока
	/// <summary>
	/// Integer division: 0xF00 / 64 = 60 exactly, and a TotalSize that is not a multiple of
	/// BlockSize would drop the remainder from the count. BlockSize can be declared below this line
	/// because constants do not depend on declaration order.
	/// </summary>
	public const int BlockCount = TotalSize / BlockSize;
	public const int BlockSize = 64;	// читается/пишется блоками такого размера 64

	/// <summary>
	/// Nothing here computes offsets or Ids. Inserting or resizing a table means shifting the
	/// Offset of every later entry by the change in Count × SizeX × SizeY and renumbering every
	/// later Id.
	/// </summary>
	public InventTables()
	{
		// Общие
		Add(new() { Name = "GridRpm8IdleAngle", Id = 0, Count = 1, SizeX = 8, SizeY = 1, Offset = 0x0000 });
		// GridRpm8IdleAngle at 0x0000 spans 1 × 8 × 1 = 8 bytes, so this entry starts at 0x0008.
		// Its 16 bytes then put GridRpm12 at 0x0018.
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
		// SensorThrottle100kpa spans 9 bytes from 0x0080, so this table starts at the odd offset
		// 0x0089; offsets follow the sizes and are not padded to any boundary.
		Add(new() { Name = "SensorAirChargeHeatSoak", Id = 10, Count = 1, SizeX = 12, SizeY = 1, Offset = 0x0089 });

		// Топливоподача
		Add(new() { Name = "InjVe3d", Id = 11, Count = 2, SizeX = 16, SizeY = 16, Offset = 0x0095 });
		// Count = 2 doubles the span: InjVe3d takes 2 × 16 × 16 = 512 = 0x200 bytes from 0x0095,
		// which places this table at 0x0295.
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
		// Count drops to 1 here, so the span is 8 bytes and DwellByRpm follows at 0x090D + 8 =
		// 0x0915.
		Add(new() { Name = "DwellByVolt", Id = 31, Count = 1, SizeX = 8, SizeY = 1, Offset = 0x090D });
		Add(new() { Name = "DwellByRpm", Id = 32, Count = 1, SizeX = 9, SizeY = 1, Offset = 0x0915 });
		Add(new() { Name = "KnockGain", Id = 33, Count = 1, SizeX = 9, SizeY = 1, Offset = 0x091E });

		// Наддув
		Add(new() { Name = "BoostBaseDuty", Id = 34, Count = 2, SizeX = 12, SizeY = 1, Offset = 0x0927 });
		Add(new() { Name = "BoostTargetByRpm", Id = 35, Count = 2, SizeX = 12, SizeY = 1, Offset = 0x093F });
		Add(new() { Name = "BoostTargetLimitByTps", Id = 36, Count = 2, SizeX = 11, SizeY = 1, Offset = 0x0957 });
		Add(new() { Name = "sBoostBaseDutyPerGearCorr", Id = 37, Count = 2, SizeX = 6, SizeY = 1, Offset = 0x096D });
		Add(new() { Name = "BoostTargetLimitPerGear", Id = 38, Count = 2, SizeX = 6, SizeY = 1, Offset = 0x0979 });
		Add(new() { Name = "BoostBaseDuty3d", Id = 39, Count = 2, SizeX = 12, SizeY = 16, Offset = 0x0985 });

		// Дроссельная заслонка
		Add(new() { Name = "DbwMaxPosLimitByRpm", Id = 40, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x0B05 });
		// This entry has Count = 1 between Count = 2 neighbours: 0x0B25 + 16 = 0x0B35. A Count of
		// 2 would overlap DbwRpmLimit.
		Add(new() { Name = "DbwMinPosLimitByRpm", Id = 41, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0B25 });
		Add(new() { Name = "DbwRpmLimit", Id = 42, Count = 2, SizeX = 16, SizeY = 1, Offset = 0x0B35 });
		Add(new() { Name = "DbwBoostLimit3d", Id = 43, Count = 2, SizeX = 12, SizeY = 16, Offset = 0x0B55 });

		// Разное
		Add(new() { Name = "IdleRpm", Id = 44, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0CD5 });
		Add(new() { Name = "sMethanolInjCorr", Id = 45, Count = 1, SizeX = 12, SizeY = 1, Offset = 0x0CE5 });
		Add(new() { Name = "sMethanolAngleCorr", Id = 46, Count = 1, SizeX = 12, SizeY = 1, Offset = 0x0CF1 });
		Add(new() { Name = "OutputPwmTable3d", Id = 47, Count = 1, SizeX = 12, SizeY = 16, Offset = 0x0CFD });

		// AT
		Add(new() { Name = "AtShiftPoints3d", Id = 48, Count = 1, SizeX = 11, SizeY = 6, Offset = 0x0DBD });
		// AtShiftPoints3d has SizeY = 6: 11 × 6 = 66 = 0x42 bytes from 0x0DBD gives 0x0DFF for
		// this table.
		Add(new() { Name = "AtOilTConv", Id = 49, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0DFF });
		Add(new() { Name = "AtLinePressureByLoad", Id = 50, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0E0F });
		// The remaining entries close the layout. This table ends at 0x0E2F, the six-byte
		// ProtectionRpmLimitPerGear ends at 0x0E35, and EgrPos3d fills 0x0E35 to 0x0EF5.
		Add(new() { Name = "AtLinePressureByTemp", Id = 51, Count = 1, SizeX = 16, SizeY = 1, Offset = 0x0E1F });

		// Защита
		Add(new() { Name = "ProtectionRpmLimitPerGear", Id = 52, Count = 1, SizeX = 6, SizeY = 1, Offset = 0x0E2F });

		// Доп.шлейф
		Add(new() { Name = "EgrPos3d", Id = 53, Count = 1, SizeX = 12, SizeY = 16, Offset = 0x0E35 });
	}
}
