/*
 * Adds option enums and the ParamStruct parameter record, reusing TDigitalInputInversionMask and
 * TDisplay8x2Options from the EmsProtocol_v54 namespace. ParamStruct uses sequential layout with
 * Pack=1, so it marshals to a fixed 93-byte image. OptionStruct through OptionStruct4 type its
 * four option bytes.
 */
using System.Runtime.InteropServices;
using EmsProtocol_v54;


namespace EmsProtocol_v59
{
	public enum ATSolenoidsMapItem: byte
	{
		S1 = 0x00,
		S2 = 0x01,
		S3 = 0x02,
		S4 = 0x03,
		S5 = 0x04,
		A = 0x05,
		B = 0x06,
		C = 0x07,
	}

	public enum OptionStruct: byte
	{
		DbwEnable = 0x00,
		___free = 0x01,
		ParallelSpark = 0x02,
		AfrControl = 0x03,
		TpsMapCorrEnable = 0x04,
		PhasedInj = 0x05,
		PhasedSpark = 0x06,
		ParallelInj = 0x07,
	}

	public enum OptionStruct2: byte
	{
		InvertDUI = 0x00,
		EgtBoostLimit = 0x01,
		PhasedStart = 0x02,
		Mode_36_1 = 0x03,
		EnableDD = 0x04,
		BoostSpoolEnable = 0x05,
		BoostExtOpt = 0x06,
		BoostOffPartLoad = 0x07,
	}

	public enum OptionStruct3: byte
	{
		IdleStepperMode = 0x00,
		RollLaunchEnable = 0x01,
		DoubleInjRail = 0x02,
		DFLevelMode = 0x03,
		NarrowbandSensor = 0x04,
		Mode_36_2_2_2 = 0x05,
		Mode_32_2_1 = 0x06,
		ExternalMap = 0x07,
	}
	public enum OptionStruct4: byte
	{
		CkpOnDh5 = 0x00,
		DfOnDno = 0x01,
		LaunchEnable = 0x02,
		FlatShiftEnable = 0x03,
		TractionEnable = 0x04,
		ATManualGearEnable = 0x05,
		AntiLagEnable = 0x06,
		TractionAwd = 0x07,
	}

	public enum OptionStructDouble: byte
	{
		FlexFuel = 0x00,
		InjPwmEnable = 0x01,
		LambdaAdaptation = 0x02,
		FixedFuelPressure = 0x03,
		FuelPTCorr = 0x04,
	}

	/// <summary>
	/// The struct is 93 bytes with Pack=1, so 16-bit fields sit wherever the preceding bytes leave
	/// them, for example TPS_0 at 19, MapMul at 23, TPS_100 at 44 and RpmLimitFuelOn at 48. Adding,
	/// removing or resizing any field moves every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct ParamStruct
	{
		public byte CylCount;
		public byte DPKV_TOTAL;
		public byte DPKV_NO;
		public sbyte DpkvPuskCorr;
		public sbyte NullAngleCorr;
		/// <summary>
		/// Option, Option2, Option3 and Option4 each store one raw byte typed by its OptionStruct
		/// enum, and C# does not limit such a field to the named members 0–7.
		/// </summary>
		public OptionStruct Option;
		public OptionStruct2 Option2;
		public OptionStruct3 Option3;
		public byte CylShift;
		public sbyte VoltageCalibration;
		/// <summary>
		/// These three bytes at offsets 10–12 keep IdleRegulatorRange at offset 13, and the array
		/// must have exactly three elements to marshal.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x03)]
		public byte[] free;
		public byte IdleRegulatorRange;
		public byte StrobCoilNum;
		public byte IdleMinPos60;
		public byte IdleAngleCorrSpeed;
		/// <summary>
		/// This is the v54 enum stored as a single byte at offset 17.
		/// </summary>
		public TDigitalInputInversionMask DigitalInputInversionMask;
		public byte LambdaIdleSpeed;
		public ushort TPS_0;
		public byte Lambda_0v;
		public byte Lambda_5v;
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
		/// These two 4-byte records are marshalled inline as 8 bytes at offsets 73–80. The array
		/// must hold exactly two elements, each with a four-byte Option array.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x02)]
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
	}
}
