/*
 * Declares the enums and fixed-layout structs used to exchange packets and settings records with
 * the engine controller. Every struct uses sequential layout with Pack=1, so Marshal can copy it
 * to or from a byte buffer with no padding, even where a multi-byte field lands at an unaligned
 * offset. Every request and response struct begins with a Length byte and a Type byte, usually
 * followed by an id byte and, for bulk transfers, a fixed-size ByValArray payload. Many enums take
 * their values from declaration order, so inserting or reordering members renumbers every member
 * after them.
 */
using System;
using System.Runtime.InteropServices;


namespace EmsProtocol_v54
{
	/// <summary>
	/// dbwcmdCount (6) equals the number of commands listed before it, because they run from 0x00
	/// to 0x05 without gaps.
	/// </summary>
	public enum TDbwCmd: int
	{
		dbwcmdReadSettings = 0x00,
		dbwcmdWriteSettings = 0x01,
		dbwcmdCalibrateAll = 0x02,
		dbwcmdReadExtStatus = 0x03,
		dbwcmdBootStart = 0x04,
		dbwcmdBootWriteBlock = 0x05,
		dbwcmdCount = 0x06,
	}


	/// <summary>
	/// The members are the consecutive values 0 to 5, so they are not powers of two.
	/// </summary>
	public enum TDigitalInputInversionMask: byte
	{
		Dno = 0x00,
		Dh1 = 0x01,
		Dh2 = 0x02,
		Dh3 = 0x03,
		Dh4 = 0x04,
		Dh5 = 0x05,
	}


	/// <summary>
	/// The ids fall in two separate ranges, 0x40–0x47 and 0x80–0x83, so code that walks them must
	/// use the named values rather than a counted range.
	/// </summary>
	public enum TDispValueId: int
	{
		dvTripFuelCons = 0x40,
		dvCurrFuelCons = 0x41,
		dvTripDist = 0x42,
		dvTripFuel = 0x43,
		dvLambda = 0x44,
		dvLambdaCorr = 0x45,
		dvVoltage = 0x46,
		dvBoost = 0x47,
		dvFuelGauge1 = 0x80,
		dvFuelGauge2 = 0x81,
		dvBoostGauge1 = 0x82,
		dvBoostGauge2 = 0x83,
	}


	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TDisplay8x2Options
	{
		/// <summary>
		/// The array must hold exactly four bytes when marshalled, because an embedded array whose
		/// length differs from SizeConst fails to marshal.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x4)]
		public byte[] Option;
	}

	/// <summary>
	/// ecuCommonValuesCount (0x1A = 26) equals the number of values cvOff through cvFuelPDif, since
	/// they run without gaps from 0x00 to 0x19.
	/// </summary>
	public enum TEcuCommonValues: int
	{
		cvOff = 0x00,
		cvRpm = 0x01,
		cvTps = 0x02,
		cvSpeed = 0x03,
		cvKpa = 0x04,
		cvClt = 0x05,
		cvIat = 0x06,
		cvEgt = 0x07,
		cvOilT = 0x08,
		cvAirflow = 0x09,
		cvAn1 = 0x0A,
		cvAn2 = 0x0B,
		cvAn3 = 0x0C,
		cvAn4 = 0x0D,
		cvAn5 = 0x0E,
		cvAn6 = 0x0F,
		cvAn7 = 0x10,
		cvAn8 = 0x11,
		cvAn9 = 0x12,
		cvAn10 = 0x13,
		cvVoltage = 0x14,
		cvFuelLevel = 0x15,
		cvFuelP = 0x16,
		cvFuelT = 0x17,
		cvBackP = 0x18,
		cvFuelPDif = 0x19,
		ecuCommonValuesCount = 0x1A,
	}


	/// <summary>
	/// The record is exactly 8 bytes because all eight fields are single bytes, so each setting is
	/// limited to 0–255.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TEgr
	{
		public byte SolenoidRangeMin;
		public byte SolenoidRangeMax;
		public byte Pos0;
		public byte Pos100;
		public byte Kp;
		public byte Ki;
		public byte Kd;
		public byte EnableDelay;
	}

	public enum TFeatures: byte
	{
		Ignition = 0x00,
		Injection = 0x01,
		InjPwm = 0x02,
		Egt = 0x03,
		Egt2 = 0x04,
		Vr2 = 0x05,
		Dbw = 0x06,
	}


	public enum TFlagMajor: byte
	{
		DPKV = 0x00,
		DF = 0x01,
		DBW = 0x02,
		DAD = 0x03,
		DNO = 0x04,
		CLT = 0x05,
		OILP = 0x06,
		FUELP = 0x07,
	}


	public enum TFlagMinor: byte
	{
		Lambda = 0x00,
		IAT = 0x01,
		FuelT = 0x02,
		OilT = 0x03,
		VVT = 0x04,
		EGR = 0x05,
	}


	public enum TFlagNotify: byte
	{
		TableSwitch = 0x00,
		InjTimeLimit = 0x01,
		Marker = 0x02,
		AfterStartEnrich = 0x03,
		PhasedMode = 0x04,
		WritePending = 0x05,
		Methanol = 0x06,
		IdleCutoff = 0x07,
	}


	public enum TFlagNotify2: byte
	{
		Launch = 0x00,
		FlatShift = 0x01,
		AntiLag = 0x02,
	}


	public enum TFlagProtection: byte
	{
		Rpm = 0x00,
		Overboost = 0x01,
		Lambda = 0x02,
		InjDuty = 0x03,
		Clt = 0x04,
		Egt = 0x05,
		OilT = 0x06,
	}

	public enum TGasSystemState: int
	{
		fsInit = 0x00,
		fsPetrol = 0x01,
		fsPetrolFallback = 0x02,
		fsGasWaiting = 0x03,
		fsGasRailFilling = 0x04,
		fsGas = 0x05,
	}

	/// <summary>
	/// Values 4 to 9 are skipped: itReadTable3d is pinned to 10 and the members after it count on
	/// from there (2d 11, Temp 12, Volt 13, Lag 14). As a result itCount is 15, not the nine
	/// entries named before it.
	/// </summary>
	public enum TInfoType: int
	{ 
		itEcuName,
		itLambdaAdapt,
		itOutputNames,
		itEmptyTables,
		itReadTable3d = 10,
		itReadTable2d,
		itReadTableTemp,
		itReadTableVolt,
		itReadTableLag,
		itCount,
	}

	public enum TInputFunc: int
	{
		ifOff = 0x00,
		ifTable12 = 0x01,
		ifAutoStart = 0x02,
		ifACSwitch = 0x03,
		ifTractionOff = 0x04,
		ifDispSwitch = 0x05,
		ifLaunch = 0x06,
		ifAngleRetard = 0x07,
		ifTpsIdleSwitch = 0x08,
		ifClutch = 0x09,
		ifAntiLag = 0x0A,
		ifATSwitch = 0x0B,
		ifMarker = 0x0C,
		ifMethanol = 0x0D,
		ifATSelectorR = 0x0E,
		ifATSelectorD = 0x0F,
		ifATSelector3 = 0x10,
		ifATSelector2 = 0x11,
		ifATSelector1 = 0x12,
		ifATSportMode = 0x13,
		ifATShiftUp = 0x14,
		ifATShiftDown = 0x15,
		ifRollLaunch = 0x16,
		ifCount = 0x17,
	}

	/// <summary>
	/// The struct is 16 bytes with Pack=1: three id bytes, a 4-byte Timestamp at unaligned offset
	/// 3, then nine single-byte fields ending in Checksum at offset 15.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TChipId
	{
		public byte ProductId;
		public byte BootVersion;
		public byte HardwareVersion;
		public uint Timestamp;
		public byte IgnOutputs;
		public byte IgnDrivers;
		public byte InjOutputs;
		public byte InjDrivers;
		public byte OtherOutputs;
		/// <summary>
		/// The field is typed as TFeatures but stores one raw byte, and because C# enums are not
		/// range-checked, a value with no matching member is kept as it is.
		/// </summary>
		public TFeatures Features;
		public byte MapSensor;
		public byte Options;
		public byte Checksum;
	}

	public enum TMainCalcMode: int
	{
		mcmSpeedDensity = 0x00,
		mcmAlphaN = 0x01,
		mcmAfs = 0x02,
		mcmMixed = 0x03,
	}

	public enum TOptionGas: byte
	{
		KnockThrottleRetard = 0x00,
		Boost3dMap = 0x01,
	}

	public enum TOutputIndex1: int
	{
		oid1_A,
		oid1_B,
		oid1_C,
		oid1_D,
		oid1_L1,
		oid1_L2,
		oid1_Count,
	}

	public enum TOutputIndex2: int
	{
		oid2_H1,
		oid2_H2,
		oid2_X1,
		oid2_X2,
		oid2_X3,
		oid2_X4,
		oid2_Count,
	}

	public enum TOutputLogic: int
	{
		olOff,
		olAnd,
		olOr,
		olXor,
		olIdleCorr,
	}

	/// <summary>
	/// Numbering starts at 0x80, so omNitroMethanol is 0x81 and each later member adds one, up to
	/// omLastItem at 0x95. No value below 0x80 is a member.
	/// </summary>
	public enum TOutputMode: int
	{ 
		omFuelPump = 0x80,
		omNitroMethanol,
		omKnock,
		omAirConditioner,
		omFan,
		omMainRelay,
		omStarterBlock,
		omAutoStart,
		omShowCE,
		omGasValve,
		omGasLed,
		omRail1,
		omRail2,
		omTcs,
		omButton,
		omShiftLight,
		omATS1,
		omATS2,
		omATS3,
		omATS4,
		omATConvLock,
		omLastItem,
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TOutputNames
	{
		/// <summary>
		/// The text block is a fixed 96 bytes (0x60), and the array must be exactly that long to
		/// marshal.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
		public byte[] Text;
	}

	public enum TOutputOptions: byte
	{
		__free = 0x00,
		MaxPower = 0x01,
		InvertOutput = 0x02,
		StartedEngineOnly = 0x03,
		_reserved = 0x04,
	}

	/// <summary>
	/// The struct is 14 bytes with Pack=1: four single-byte fields at offsets 0–3, four signed
	/// 16-bit values at offsets 4, 6, 8 and 10, then OnDelay and OffDelay at 12 and 13.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TOutputSettings
	{
		public byte Mode;
		public byte Mode2;
		public TOutputOptions Options;
		public byte Logic;
		public short On;
		public short Off;
		public short On2;
		public short Off2;
		public byte OnDelay;
		public byte OffDelay;
	}

	public enum TOutputState: ushort
	{
		stpSTEP1 = 0x00,
		stpSTEP2 = 0x01,
		stpSTEP3 = 0x02,
		stpSTEP4 = 0x03,
		stpL1 = 0x04,
		stpL2 = 0x05,
		stpH1 = 0x06,
		stpH2 = 0x07,
		genX1 = 0x08,
		genX2 = 0x09,
		genX3 = 0x0A,
		genX4 = 0x0B,
	}

	/// <summary>
	/// Paired codes follow the rule response = request + 1, for example REQ_READ_TABLE 0x30 and
	/// RES_READ_TABLE 0x31, or REQ_VERSION 240 (0xF0) and RES_VERSION 0xF1. REQ_BOOT, RES_ERROR,
	/// REQ_FWD_PACKET and REQ_SET_LOGGER_CLOCK have no such partner. Every value fits in the
	/// one-byte Type field of the packet structs.
	/// </summary>
	public enum TPacketType: int
	{
		REQ_INFO = 0,
		RES_INFO = 0x01,
		REQ_READ_PARAM = 0x10,
		RES_READ_PARAM = 0x11,
		REQ_WRITE_PARAM = 0x20,
		RES_WRITE_PARAM = 0x21,
		REQ_READ_TABLE = 0x30,
		RES_READ_TABLE = 0x31,
		REQ_WRITE_TABLE = 0x40,
		RES_WRITE_TABLE = 0x41,
		REQ_READ_INFO = 0x90,
		RES_READ_INFO = 0x91,
		REQ_WRITE_INFO = 0x92,
		RES_WRITE_INFO = 0x93,
		REQ_READ_LOCK = 0x94,
		RES_READ_LOCK = 0x95,
		REQ_WRITE_LOCK = 0x96,
		RES_WRITE_LOCK = 0x97,
		REQ_TEST_MODE = 0xA0,
		RES_TEST_MODE = 0xA1,
		REQ_READ_DBW = 0xB0,
		RES_READ_DBW = 0xB1,
		REQ_WRITE_DBW = 0xB2,
		RES_WRITE_DBW = 0xB3,
		REQ_VERSION = 240,
		RES_VERSION = 0xF1,
		REQ_BOOT = 254,
		/// <summary>
		/// byte.MaxValue is 0xFF, the largest value a one-byte Type field can hold.
		/// </summary>
		RES_ERROR = byte.MaxValue,
		REQ_FWD_PACKET = 0xC0,
		REQ_SET_LOGGER_CLOCK = 0xAE,
	}


	/// <summary>
	/// Implicit numbering gives prmParam1 = 0 through prmParamD2 = 9, so prmParamCount is 10.
	/// </summary>
	public enum TParamId: int
	{
		prmParam1,
		prmParam2,
		prmParam3,
		prmParam4,
		prmParam5,
		prmParam6,
		prmParam7,
		prmParam8,
		prmParamD1,
		prmParamD2,
		prmParamCount,
	}

	public enum TProgPwmFlags: byte
	{
		OffA = 0x00,
		OffB = 0x01,
		RunningEngine = 0x02,
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TProgPwmOptions
	{
		public byte Param;
		public TProgPwmFlags Flag;
		public short ValueA;
		public short ValueB;
		public byte DutyA;
		public byte DutyB;
	}

	/// <summary>
	/// The struct is 19 bytes with Pack=1. The ushort fields Pos0 through Kd occupy offsets 4 to
	/// 13, and the single byte EnableDelay at offset 14 pushes Duty0 and Duty100 to odd offsets 15
	/// and 17.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TPwm3D
	{
		public TPwm3DOptions Options;
		public byte Sensor;
		public byte SolenoidRangeMin;
		public byte SolenoidRangeMax;
		public ushort Pos0;
		public ushort Pos100;
		public ushort Kp;
		public ushort Ki;
		public ushort Kd;
		public byte EnableDelay;
		public ushort Duty0;
		public ushort Duty100;
	}

	public enum TPwm3DOptions: byte
	{
		Enable = 0x00,
	}

	public enum TPwmOptions: byte
	{
		InvertOutput = 0x00,
		_reserved = 0x01,
	}

	/// <summary>
	/// Only pwmOff and pwmIdle have explicit values, and the rest count up from 1, giving pwmBoost
	/// 2, pwmProg1 10, pwmATLinePressure 18 and pwmFan 22.
	/// </summary>
	public enum TPwmOutputMode: int
	{
		pwmOff = 0x00,
		pwmIdle = 0x01,
		pwmBoost,
		pwmTable3d,
		pwmVvt1,
		pwmVvt2,
		pwmVvt1b,
		pwmVvt2b,
		pwmAbsorber,
		pwmManual,
		pwmProg1,
		pwmProg2,
		pwmProg3,
		pwmProg4,
		pwmProg1x2,
		pwmProg3x4,
		pwmProgMax12,
		pwmProgMax34,
		pwmATLinePressure,
		pwmSpeed,
		pwmRpm,
		pwmProg1Plus3d,
		pwmFan,
	}

	/// <summary>
	/// The record is three bytes: Period, Mode and one Options byte.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct TPwmSettings
	{
		public byte Period;
		public byte Mode;
		public TPwmOptions Options;
	}

	/// <summary>
	/// Implicit numbering gives pwms1 = 0 through pwms6 = 5, so pwmSettingsCount is 6.
	/// </summary>
	public enum TPwmSettingsId: int
	{
		pwms1,
		pwms2,
		pwms3,
		pwms4,
		pwms5,
		pwms6,
		pwmSettingsCount,
	}


	public enum TRailSwitchMode: int
	{
		rswOff,
		rswLpgAuto,
		rswByOutputSettings,
		rswWithCalibrations,
	}


	/// <summary>
	/// The request is 6 bytes: the two header bytes, then a 4-byte Timestamp at offset 2.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqBootloader
	{
		public byte Length;
		public byte Type;
		public uint Timestamp;
	}

	/// <summary>
	/// The struct is 82 bytes: the two header bytes plus an 80-byte (0x50) payload that must be
	/// exactly that long when marshalled.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqFwdPacket
	{
		public byte Length;
		public byte Type;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x50)]
		public byte[] FwdPacket;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqReadDbw
	{
		public byte Length;
		public byte Type;
		public byte CmdId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqReadInfo
	{
		public byte Length;
		public byte Type;
		public byte InfoId;
		/// <summary>
		/// Ten argument bytes follow the InfoId byte, so the request is 13 bytes in all.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x0A)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqReadLock
	{
		public byte Length;
		public byte Type;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqReadParam
	{
		public byte Length;
		public byte Type;
		public byte ParamId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqReadTable
	{
		public byte Length;
		public byte Type;
		public byte BlockId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqReadVersion
	{
		public byte Length;
		public byte Type;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqTestMode
	{
		public byte Length;
		public byte Type;
		public byte TestMode;
		public byte TestArgument;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqWriteDbw
	{
		public byte Length;
		public byte Type;
		public byte CmdId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqWriteInfo
	{
		public byte Length;
		public byte Type;
		public byte InfoId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
		public byte[] Data;
	}

	/// <summary>
	/// The struct is 34 bytes: two 16-byte arrays follow the header back to back, Password1 at
	/// offset 2 and Password2 at offset 18, and each array must have exactly 16 elements.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqWriteLock
	{
		public byte Length;
		public byte Type;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
		public byte[] Password1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
		public byte[] Password2;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqWriteParam
	{
		public byte Length;
		public byte Type;
		public byte ParamId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TReqWriteTable
	{
		public byte Length;
		public byte Type;
		public byte BlockId;
		/// <summary>
		/// The 64-byte (0x40) block is smaller than the 96-byte (0x60) payload of the param, info
		/// and DBW structs, and TResReadTable uses the same 64-byte size.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResReadDbw
	{
		public byte Length;
		public byte Type;
		public byte CmdId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResReadInfo
	{
		public byte Length;
		public byte Type;
		public byte InfoId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResReadLock
	{
		public byte Length;
		public byte Type;
		public byte LockStatus;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResReadParam
	{
		public byte Length;
		public byte Type;
		public byte ParamId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResReadTable
	{
		public byte Length;
		public byte Type;
		public byte BlockId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
		public byte[] Data;
	}

	/// <summary>
	/// The response is 30 bytes: the header, a 12-byte Version array at offset 2, then the 16-byte
	/// TChipId marshalled inline at offset 14.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResReadVersion
	{
		public byte Length;
		public byte Type;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x0C)]
		public byte[] Version;
		public TChipId ChipId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResWriteDbw
	{
		public byte Length;
		public byte Type;
		public byte CmdId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResWriteInfo
	{
		public byte Length;
		public byte Type;
		public byte InfoId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResWriteLock
	{
		public byte Length;
		public byte Type;
		public byte DescId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResWriteParam
	{
		public byte Length;
		public byte Type;
		public byte ParamId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TResWriteTable
	{
		public byte Length;
		public byte Type;
		public byte BlockId;
	}

	public enum TRunlevel: int
	{
		RL_INIT,
		RL_STOP,
		RL_PUSK,
		RL_IDLE,
		RL_MAIN,
	}

	/// <summary>
	/// tmAnalyzer is pinned to 0x05, the same value it would get implicitly after
	/// tmAutoOscillations (4), so the members run from 0 to 9 without a gap.
	/// </summary>
	public enum TTestMode: int
	{
		tmOff,
		tmStartAngle,
		tmForcedAngle,
		tmSpark,
		tmAutoOscillations,
		tmAnalyzer = 0x05,
		tmInjector,
		tmTach,
		tmInjPwm,
		tmIdleRpm,
	}

	/// <summary>
	/// The struct is 14 bytes: two 6-byte TTransientPart records, each an Enrich and an Enlean
	/// TTransientItem of three bytes, followed by Deadband and __MapSlope.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TTransient
	{
		public TTransientPart Fast;
		public TTransientPart Slow;
		public byte Deadband;
		public byte __MapSlope;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TTransientItem
	{
		public byte Duration;
		public byte Level;
		public byte TempCorr;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TTransientPart
	{
		public TTransientItem Enrich;
		public TTransientItem Enlean;
	}

	/// <summary>
	/// Implicit numbering gives tfOff = 0 through tfFlexFuel = 9, so tfCount is 10.
	/// </summary>
	public enum TTriggerFunctionList: int
	{
		tfOff = 0,
		tfVvt1,
		tfVvt2,
		tfVvt1b,
		tfVvt2b,
		tfSpeed11,
		tfSpeed12,
		tfSpeed21,
		tfSpeed22,
		tfFlexFuel,
		tfCount,
	}

	/// <summary>
	/// tiDno through tiDh5 take the values 0 to 5, the same numbers as the like-named members of
	/// TDigitalInputInversionMask. tiReserved2 is 6 and tiCount is 7.
	/// </summary>
	public enum TTriggerInputNames: int
	{
		tiDno = 0,
		tiDh1,
		tiDh2,
		tiDh3,
		tiDh4,
		tiDh5,
		tiReserved2,
		tiCount,
    }

    /// <summary>
    /// The struct is 8 bytes, and AngleAdj is the only signed field, so it ranges from -128 to 127
    /// while the others range from 0 to 255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TVvtChannelSettings
	{
		public byte Kp;
		public byte Ki;
		public byte Kd;
		public SByte AngleAdj;
		public byte DetectionWindowA;
		public byte DetectionWindowB;
		public byte VeCorrLevel;
		public byte AngleCorrLevel;
    }

	/// <summary>
	/// The struct is 2 bytes: EnableTemp is signed (-128 to 127), while EnableDelay ranges from 0
	/// to 255.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x1)]
	public struct TVvtSettings
	{
		public SByte EnableTemp;
		public byte EnableDelay;
	}


	/// <summary>
	/// Implicit numbering from 0 gives TablesCount = 55, and inserting or reordering a member
	/// renumbers every table id after it.
	/// </summary>
	public enum eTableId: int
	{
		GridRpm8IdleAngle,
		GridRpm16,
		GridRpm12,
		GridRpmBoost,
		DefaultAirTCorr,
		SensorCltConv,
		SensorIatConv,
		SensorFuelTConv,
		SensorOilTConv,
		SensorThrottle100kpa,
		InjVe3d,
		InjLambdaMult3d,
		sInjAngle3d,
		InjLag,
		InjTransientByRpm,
		InjFlowCorr,
		InjCltCorr,
		sInjChargeTCorr,
		sInjPerCylCorr,
		sInjFuelTCorr,
		sInjFuelPCorr,
		sInjFuelPLagCorr,
		sInjAngleChargeTCorr3d,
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
		ProtectionRpmLimitPerGear,
		TablesCount,
	}
}
