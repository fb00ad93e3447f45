/*
 * Defines byte-packed layouts for valve-timing settings, so that marshalling maps each field to a
 * fixed byte offset with no padding, and defines the numbered list of table identifiers.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v52
{
	/// <summary>
	/// Eight one-byte fields make this struct exactly 8 bytes. AngleAdj is the only signed field.
	/// Reordering or retyping a field shifts every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet= CharSet.Ansi)]
	public struct TVvtChannelSettings
	{
		public byte Kp;
		public byte Ki;
		public byte Kd;
		public sbyte AngleAdj;
		public byte DetectionWindowA;
		public byte DetectionWindowB;
		public byte VeCorrLevel;
		public byte AngleCorrLevel;
	}

	/// <summary>
	/// This struct is 2 bytes. EnableTemp is signed, so it can hold values below zero.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct TVvtSettings
	{
		public sbyte EnableTemp;
		public byte EnableDelay;
	}

	/// <summary>
	/// Values are implicit and run from 0 in declaration order. The blank lines do not skip
	/// numbers, so inserting or reordering a member renumbers every later one.
	/// </summary>
	public enum eTableId
	{
		GridRpm8IdleAngle,
		GridRpm16,
		GridRpm12,
		GridRpmBoost,
		sDefaultAirTCorr,
		SensorCltConv,
		SensorIatConv,
		SensorFuelTConv,
		SensorOilTConv,
		SensorThrottle100kpa,
		SensorAirChargeHeatSoak,

		InjVe3d,
		InjLambdaMult3d,
		sInjAngle3d,
		InjLag,
		InjTransientByRpm,
		InjFlowCorr,
		InjCltCorr,
		sInjPerCylCorr,
		sInjFuelTCorr,
		sInjFuelPCorr,
		sInjFuelPLagCorr,

		sIgnAngle3d,
		sIgnIdleAngle,
		sIgnCltCorr,
		sIgnChargeTCorr,
		sIgnAccelCorrByRpm,
		sIgnPerCylCorr,
		sIgnPerGearCorr,
		DwellByVolt,
		DwellByRpm,
		KnockGain,

		BoostBaseDuty,
		BoostTargetByRpm,
		BoostTargetLimitByTps,
		sBoostBaseDutyPerGearCorr,
		sBoostBaseDutyIatCorr,
		BoostTargetLimitPerGear,

		DbwMaxPosLimitByRpm,
		DbwMinPosLimitByRpm,

		DbwRpmLimit,
		IdleRpm,

		sMethanolInjCorr,
		sMethanolAngleCorr,

		FlexFuelInjCorr,
		sFlexFuelAngleCorr,

		sVvt1Angle3d,
		sVvt2Angle3d,

		OutputPwmTable3d,

		AtShiftPoints3d,
		AtOilTConv,
		AtLinePressureByLoad,
		AtLinePressureByTemp,

		ProtectionRpmLimitPerGear
	}
}
