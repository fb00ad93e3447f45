/*
 * Defines the device's parameter blocks as structs with sequential layout and Pack = 1, so the
 * marshaller places each field straight after the previous one with no padding, in declaration
 * order. Fixed-length arrays and nested records are marshalled inline through ByValArray with
 * SizeConst. Byte-based option enums hold groups of switches as single bytes inside those blocks.
 * Reordering, retyping or resizing any field shifts every offset after it, so each struct has to
 * match the device's byte image field for field.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51
{
	#region Опции

	/// <summary>
	/// Eight names with values 0 to 7, as many as a byte has bits. The byte base makes
	/// ParamStruct.Option one byte wide, and because a C# enum may hold any value of its base type,
	/// a byte read back that matches none of these names is still kept as it is.
	/// </summary>
	public enum OptionStruct : byte
	{
		DbwEnable = 0,
		___free = 1,
		ParallelSpark = 2,
		AfrControl = 3,
		TpsMapCorrEnable = 4,
		PhasedInj = 5,
		PhasedSpark = 6,
		ParallelInj = 7
	}//OptionStruct

	/// <summary>
	/// Same scheme as OptionStruct, stored as the single byte ParamStruct.Option2, with names 0 to
	/// 7.
	/// </summary>
	public enum OptionStruct2 : byte
	{
		InvertDUI = 0,
		EgtBoostLimit = 1,
		PhasedStart = 2,
		Mode_36_1 = 3,
		EnableDD = 4,
		BoostSpoolEnable = 5,
		BoostExtOpt = 6,
		BoostOffPartLoad = 7
	}//OptionStruct2

	/// <summary>
	/// Byte-based like the other option enums; ParamStruct.Option3 stores it as one byte directly
	/// after Option2.
	/// </summary>
	public enum OptionStruct3 : byte
	{
		IdleStepperMode = 0,
		___EnableSleepMode = 1,
		DoubleInjRail = 2,
		DFLevelMode = 3,
		NarrowbandSensor = 4,
		Mode_36_2_2_2 = 5,
		Mode_32_2_1 = 6,
		ExternalMap = 7
	}//OptionStruct3

	/// <summary>
	/// Stored in ParamStruct.Option4, which sits far later in the layout than Option to Option3
	/// rather than beside them.
	/// </summary>
	public enum OptionStruct4 : byte
	{
		CkpOnDh5 = 0,
		DfOnDno = 1,
		LaunchEnable = 2,
		FlatShiftEnable = 3,
		TractionEnable = 4,
		ATManualGearEnable = 5,
		AntiLagEnable = 6,
		TractionAwd = 7
	}//OptionStruct4

	/// <summary>
	/// Only values 0 to 4 are named, while ParamStructDouble.OptionD still occupies a whole byte
	/// and can carry any of its 256 values.
	/// </summary>
	public enum OptionStructDouble : byte
	{
		__free = 0,
		InjPwmEnable = 1,
		LambdaAdaptation = 2,
		FixedFuelPressure = 3,
		FuelPTCorr = 4
	}//OptionStructDouble

	#endregion

	#region Параметры

	/// <summary>
	/// Offsets follow field sizes with no padding: CylCount through VoltageCalibration take bytes 0
	/// to 9 and free takes 10 to 12. TPS_0 therefore lands at offset 19, where default two-byte
	/// alignment would have moved it to 20.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStruct
	{
		public byte CylCount;
		public byte DPKV_TOTAL;
		public byte DPKV_NO;
		public sbyte DpkvPuskCorr;
		public sbyte NullAngleCorr;
		public OptionStruct Option;
		public OptionStruct2 Option2;
		public OptionStruct3 Option3;
		public byte CylShift;
		public sbyte VoltageCalibration;

		/// <summary>
		/// ByValArray reserves exactly three bytes inline. A default-constructed ParamStruct leaves
		/// this array reference null, unlike the value-type fields around it.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[] free;

		public byte IdleRegulatorRange;
		public byte StrobCoilNum;
		public byte IdleMinPos60;
		public byte IdleAngleCorrSpeed;
		public TDigitalInputInversionMask DigitalInputInversionMask;
		public byte LambdaIdleSpeed;
		public ushort TPS_0;
		public byte Lambda_0v;
		public byte Lambda_5v;
		/// <summary>
		/// MapMul is unsigned while MapAdd further down is signed, so only the additive term can be
		/// negative. The same unsigned/signed pairing recurs as OilPMul/OilPAdd, BackPMul/BackPAdd
		/// and FuelPMul/FuelPAdd.
		/// </summary>
		public ushort MapMul;
		public byte IdlePickupAddPos;
		public byte IdleMaxStepCount;
		public byte MainCalcMode;
		public byte IdleManualPos;
		public byte IdleKp;
		public byte IdleKi;
		public byte IdleKd;
		public byte IdleMinPos0;
		public byte TcsMinThrottleHiLoad;
		public byte MapScale;
		public byte GasPAvg;
		public byte RpmLimitAdvance;
		public byte LambdaKp;
		public byte LambdaKi;
		public byte LambdaKd;
		public OptionStruct4 Option4;
		public byte InjPhaseMode;
		public sbyte IntakeOpenAngle;
		public byte IntakeCloseAngle;
		public ushort TPS_100;
		public byte Lambda_25v;
		public byte IatCorrPercent;
		public short RpmLimitFuelOn;
		public byte PhaseInput;
		public byte DbwTps2_0;
		public byte DbwTps2_100;
		public byte DfRefCount;
		public byte DbwPosAvgSpeed;
		public byte NarrowbandStep;
		public ushort SpeedCalibration1;
		public ushort SpeedCalibration2;
		public short MapAdd;
		public byte DbwNonLinearity;
		public byte DbwIdleRange;
		public byte MapAvg;
		public byte ____free;
		public byte TcsTrottleKp;
		public byte TcsTrottleKiClose;
		public byte TcsAngleRetardRatio;
		public byte TcsAngleMaxRetard;
		public byte TcsSlipSpeedMin;
		public byte TcsSlipSpeedMax;
		public byte IdleAngleAccelCorr;

		/// <summary>
		/// Two TDisplay8x2Options records stored inline, so this field is twice that type's
		/// marshalled size, and every later field moves if that type changes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public TDisplay8x2Options[] Display8x2Options;

		public byte IdlePickupAddRpm;
		public byte TcsMinThrottleLoLoad;
		public ushort IdleACRpm;
		public ushort IdleMovingRpm;
		public ushort OilProtRpm;
		public byte IdleCorrACOn;
		public byte IdleCorrACOff;
		public byte IdleCorrATOn;
		public byte IdleCorrATOff;
	}//ParamStruct

	/// <summary>
	/// Second parameter block, marshalled on its own with the same no-padding layout. Its tail
	/// holds the fixed-length PWM and input-function tables.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStruct2
	{
		public byte DD_Freq1;
		public byte DD_Treshold;
		public byte DD_Level;
		public byte DD_MaxRetard;
		public byte DD_RetardStep;
		public byte DD_RecoveryStep;
		public byte DD_CylSwitchMask;
		public byte InjPwmOpenTime;
		public byte TipInRetardDeadband;
		public byte InjPwmHoldDuty;
		public byte OilProtP;
		public sbyte GasSwitchoverT;
		public byte __GasSwitchoverDuty;
		public byte ___GasPhhTreshold;
		/// <summary>
		/// CrankRpm is the first two-byte field of this block and falls at offset 14, after
		/// fourteen single-byte fields.
		/// </summary>
		public ushort CrankRpm;
		public sbyte ColdEngineTemp;
		public sbyte OverheatTemp;
		public byte BoostCltLimit;
		public byte _BoostKi;
		public byte DD_Freq2;
		public byte __VvtEnableDelay;
		public byte OilTMax;
		public ushort __RpmLimitPeriod;
		public ushort DD_FreqSwitchPeriod;
		public ushort __RpmLimit2Period;
		public byte TipInRetardDuration;
		public byte InputFuncInversionMask;
		public byte LambdaHeatingTime;
		public byte __Vvt1AngleCorrLevel;
		public ushort AntiSlipRpmRiseSpeed;
		public ushort __RpmLimit3Period;
		public byte OilTMin;
		public byte ___Vvt1VeCorrLevel;
		public sbyte __VvtEnableTemp;
		public byte TipInRetardLevel;
		public byte EgtBoostLimit;
		public byte EgtBoostLimitRangeLo;
		public byte EgtBoostLimitRangeHi;

		/// <summary>
		/// Eight bytes held inline; dropping or resizing them would shift PwmSettings and every
		/// field after it.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] __free;

		/// <summary>
		/// Six TPwmSettings records laid end to end inline, so this block's size grows with that
		/// type's marshalled size.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public TPwmSettings[] PwmSettings;

		public byte BoostOffPressure;

		/// <summary>
		/// Seven one-byte entries, the same count as TTriggerInputNames.tiCount.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public byte[] TriggerFunc;

		/// <summary>
		/// Ten one-byte entries, equal to TAnalogInputNames.aiCount; all TAnalogFunctionList
		/// values, 0 to 18, fit in a byte.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public byte[] AnalogFunc;

		/// <summary>
		/// Eight one-byte entries that close ParamStruct2, so its size ends here.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] InputFunc;
	}//ParamStruct2

	/// <summary>
	/// Wraps six TOutputSettings records as a block of its own, so its size is six times that
	/// record's marshalled size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStruct3
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public TOutputSettings[] OutputSettings;
	}//ParamStruct3

	/// <summary>
	/// Mixes single bytes with two-byte fields at unaligned offsets. For example, OilPMul starts at
	/// offset 5, after RailSwitchMode (1 byte), __GasSwitchoverRpm (2) and the two one-byte
	/// smoothing fields.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStruct4
	{
		public byte RailSwitchMode;
		public ushort __GasSwitchoverRpm;
		public byte AngleAccelCorrSmoothZone;
		public byte AngleAccelCorrSmoothValue;
		public ushort OilPMul;
		public short OilPAdd;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] free;

		public ushort AntiLagRpm;
		public sbyte AntiLagAngle;
		public byte AntiLagLambdaMul;
		public byte BoostKp;
		public byte BoostKi;
		public byte BoostKd;
		public byte BoostSpoolRatio;
		public sbyte BoostSpoolAngleAdj;
		public byte BoostSpoolVeCorr;
		public byte PwmManualPos;
		public byte PwmRpmMult;
		public byte PwmSpeedMult;

		/// <summary>
		/// Six one-byte entries stored inline between PwmSpeedMult and LaunchRpm.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[] GearRatio;

		public ushort LaunchRpm;
		public byte LaunchBoostLimit;
		public sbyte LaunchInitialAngle;
		public byte LaunchAngleRiseSpeed;
		public ushort FlatShiftRpm;
		public sbyte FlatShiftInitialAngle;
		public byte FlatShiftAngleRiseSpeed;
		public byte PhhRpmOff;
		public byte PhhRpmOn;
		public byte IdleAfterStartPosAdd0;
		public byte IdleAfterStartPosAdd60;
		public byte PhhSpeed;
		public byte PhhDelayHi;
		public byte PhhDelayLo;
		public byte DD_IgnoreMapLevel;
		public byte EngineBrakingReduction;
		public byte LaunchOffSpeed;
		public byte FlatShiftBoostLimit;
		public byte BoostBackPLimitHi;
		public byte BoostBackPLimitLo;
		public byte BoostSolenoidRangeMin;
		public byte BoostSolenoidRangeMax;

		/// <summary>
		/// Eight slots whatever ParamStruct.CylCount holds; the layout itself does not tie the two
		/// together.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] CylOrder;

		public byte IdleStartPos;
		public byte IdleStartPosColdAdd;
		/// <summary>
		/// Vvt1 and Vvt2 are two copies of the same channel record followed by the shared
		/// VvtSettings, so both channels have identical byte layouts.
		/// </summary>
		public TVvtChannelSettings Vvt1;
		public TVvtChannelSettings Vvt2;
		public TVvtSettings VvtSettings;
		public byte TcsTargetSlipMin;
		public byte TcsTargetSlipMax;
		public byte TcsTrottleKiOpenMin;
		public byte TcsTrottleKiOpenMax;
		public ushort BackPMul;
		public short BackPAdd;
		public byte BackPAvg;
	}//ParamStruct4

	/// <summary>
	/// Same shape as ParamStruct3: a second set of six TOutputSettings records marshalled as its
	/// own block.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStruct5
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public TOutputSettings[] OutputSettings2;
	}//ParamStruct5

	/// <summary>
	/// Four TProgPwmOptions records followed by twenty reserved bytes, so the block is four records
	/// plus 20 bytes long.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStruct6
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public TProgPwmOptions[] ProgPwmOptions;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public byte[] _free;
	}//ParamStruct6

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStruct7
	{
		/// <summary>
		/// Eight one-byte entries, the same count as TATSolenoid.atslnCount.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] ATGearSolenoids;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] _free;

		public byte ATAfterShiftDelay;
		public byte ATManualGear;
		public byte ATLockupDelay;
		public byte ATLockToShift;
		public sbyte ATLockTemp;
		public byte ATLockGear;
		public byte ATLockSpeedMin;
		public byte ATLockSpeedMax;
		public byte ATLockMapMin;
		public byte ATLockMapMax;
		public byte ATRetardEngagingD;
		public byte ATAngleRetardShiftingMin;
		public byte ATAngleRetardShiftingMax;
		public byte ATRetardDuration;

		/// <summary>
		/// Five one-byte entries each for the up and down arrays, laid out one array after the
		/// other.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] ATShiftRpm8Up;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] ATShiftRpm8Down;

		/// <summary>
		/// These two bytes end ParamStruct7, directly after the ten bytes of the two five-entry
		/// arrays.
		/// </summary>
		public byte ATBoostRetardShiftingMin;
		public byte ATBoostRetardShiftingMax;
	}//ParamStruct7

	/// <summary>
	/// Two nested records with one byte between them and four reserved bytes at the end, so the
	/// block's size depends on TOptionGas and TEgr.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStruct8
	{
		public TOptionGas OptionGas;
		public byte AirChargeBlendSpeed;
		public TEgr Egr;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[] free;
	}//ParamStruct8

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ParamStructDouble
	{
		public ushort InjTimeMultiplier10bit;
		public byte IgnExtRetardLightLoad;
		public byte IgnExtRetardFullLoad;
		public byte __IdleColdStartAddPos;
		/// <summary>
		/// OpenLoopClt is signed (sbyte, -128 to 127) while OpenLoopMap is unsigned (0 to 255), so
		/// the two thresholds cover different ranges.
		/// </summary>
		public sbyte OpenLoopClt;
		public byte OpenLoopMap;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] _free;

		public byte InjPerCylCorrByMap0;
		public byte InjPerCylCorrByMap100;
		public byte IgnPerCylCorrByMap0;
		public byte IgnPerCylCorrByMap100;
		public byte CrankColdEnrich;
		public byte CrankInjTime;
		public byte AfterStartEnrichLevel;
		public byte _TransientMapSlope;
		public sbyte InjTimeAdditive;
		public ushort InjectorSize;
		public byte MinInjTime;
		public byte LambdaLimitValue;
		public sbyte LambdaLimitTemp;
		public byte MethanolTargetLambda;
		/// <summary>
		/// The single option byte of this block, using the OptionStructDouble names 0 to 4.
		/// </summary>
		public OptionStructDouble OptionD;
		public byte BoostIatLimitMin;
		public byte BoostIatLimitMax;
		public byte FuelLevel0;
		public byte FuelLevel100;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[] free;

		public sbyte EgtEnrich;
		public byte EgtEnrichRangeLo;
		public byte EgtEnrichRangeHi;
		public byte BoostDbwLimit0;
		public byte BoostDbwLimit100;
		public byte CutOffOverboost;
		public byte CutOffLambdaError;
		public byte CutOffLambdaPressure;
		public byte CutOffInjDuty;
		public byte AfterStartEnrichDuration;
		/// <summary>
		/// TTransient embedded by value, so its bytes sit inline between AfterStartEnrichDuration
		/// and FuelPMul, and a change to that record moves every later field.
		/// </summary>
		public TTransient Transient;
		public ushort FuelPMul;
		public short FuelPAdd;
		public byte FuelPAvg;
		/// <summary>
		/// Two unsigned two-byte values close the block; each can hold 0 to 65535.
		/// </summary>
		public ushort FuelWorkingPressure;
		public ushort FuelPhhTreshold;
	}//ParamStructDouble

	#endregion

}
