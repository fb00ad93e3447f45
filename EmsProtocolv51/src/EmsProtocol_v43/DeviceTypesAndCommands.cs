/*
 * Defines, in file-scoped namespace EmsProtocol_v43, the packet structs, settings blocks and enums
 * for ECU request and response types, test modes, flags, inputs, outputs, PWM modes and table ids.
 * Every struct uses sequential layout with Pack = 1, so its marshalled size is the sum of its
 * fields and its field order gives the byte offsets. Many enums give only a first value, or none
 * at all, so each later member's number follows from its position. Adding or moving a member
 * therefore renumbers everything after it. Fixed array sizes are written as products such as 4 *
 * 24, which equals 96.
 */
namespace EmsProtocol_v43;

using System;
using System.Runtime.InteropServices;

public enum TATRangeSelector : int
{
    atrsN,
    atrsR,
    atrsD,
    atrs3,
    atrs2,
    atrs1,
    atrsS,
    atrsM
}

public enum TATSolenoid : int
{
    atslnN,
    atslnR,
    atsln1,
    atsln2,
    atsln3,
    atsln4,
    atsln5,
    atsln6,
    atslnCount
}

public enum TATState : byte
{
    PartLock,
    FullLock,
    Shifting,
    Retard,
    __free,
    Selector
}

/// <summary>
/// afLambda2 is 19, so afCount is 20.
/// </summary>
public enum TAnalogFunctionList : int
{
    afOff,
    afAcPressure,
    afTps2,
    afBackPressure,
    afFuelTemperature,
    afTableSwitch,
    afAutoStart,
    afMapSensor,
    afOilTemperature,
    afClt,
    afIat,
    afAfsSensor,
    afOilPressure,
    afBoostLimiter,
    afATTemperature,
    afFuelLevel,
    afEgrPos,
    afFuelP1,
    afFuelP2,
    afLambda2,
    afCount
}

/// <summary>
/// Implicit values 0 to 9, with aiCount at 10.
/// </summary>
public enum TAnalogInputNames : int {
    aiAn1,
    aiAn2,
    aiAn3,
    aiAn4,
    aiAn5,
    aiAn6,
    aiAn7,
    aiAn8,
    aiAn9,
    aiAn10,
    aiCount
}

/// <summary>
/// Four bytes: the common Length and Type header followed by two argument bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TCommonPacket
{
    public byte Length;
    public byte Type;
    public byte Arg1;
    public byte Arg2;
}

public enum TDbwCmd : int
{
    dbwcmdReadSettings,
    dbwcmdWriteSettings,
    dbwcmdCalibrateAll,
    dbwcmdReadExtStatus,
    dbwcmdBootStart,
    dbwcmdBootWriteBlock,
    dbwcmdCount
}

public enum TDigitalInputInversionMask : byte
{
    Dno =  0,
    Dh1 =  1,
    Dh2 =  2,
    Dh3 =  3,
    Dh4 =  4,
    Dh5 =  5,
}

/// <summary>
/// The hex values 0x40 to 0x47 are 64 to 71, and 0x80 to 0x83 are 128 to 131.
/// </summary>
public enum TDispValueId : int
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
    dvBoostGauge2 = 0x83
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TDisplay8x2Options
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Option;
}

/// <summary>
/// cvFuelPDif is 25, so ecuCommonValuesCount is 26.
/// </summary>
public enum TEcuCommonValues : int
{
    cvOff,
    cvRpm,
    cvTps,
    cvSpeed,
    cvKpa,
    cvClt,
    cvIat,
    cvEgt,
    cvOilT,
    cvAirflow,
    cvAn1,
    cvAn2,
    cvAn3,
    cvAn4,
    cvAn5,
    cvAn6,
    cvAn7,
    cvAn8,
    cvAn9,
    cvAn10,
    cvVoltage,
    cvFuelLevel,
    cvFuelP,
    cvFuelT,
    cvBackP,
    cvFuelPDif,
    ecuCommonValuesCount
}

/// <summary>
/// Eight bytes, one per field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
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

public enum TFeatures : byte
{
    Ignition,
    Injection,
    InjPwm,
    Egt,
    Egt2,
    Vr2,
    Dbw
}

/// <summary>
/// OILP and FUELP have no explicit value, so they continue from CLT = 5 and become 6 and 7.
/// </summary>
public enum TFlagMajor : byte
{
    DPKV = 0,
    DF   = 1,
    DBW  = 2,
    DAD  = 3,
    DNO  = 4,
    CLT  = 5,
    OILP,
    FUELP
}

public enum TFlagMinor : byte
{
    Lambda,
    IAT,
    FuelT,
    OilT,
    VVT,
    EGR
}

public enum TFlagNotify : byte
{
    TableSwitch,
    InjTimeLimit,
    Marker,
    AfterStartEnrich,
    PhasedMode,
    WritePending,
    Methanol,
    IdleCutoff,
}

public enum TFlagNotify2 : byte
{
    Launch,
    FlatShift,
    AntiLag
}

public enum TFlagProtection : byte
{
    Rpm,
    Overboost,
    Lambda,
    InjDuty,
    Clt,
    Egt,
    OilT
}

public enum TGasSystemState : int
{
    fsInit = 0,
    fsPetrol = 1,
    fsPetrolFallback = 2,
    fsGasWaiting = 3,
    fsGasRailFilling = 4,
    fsGas = 5
}

/// <summary>
/// itReadTable3d is set to 0x0A (10), so the members that follow become 11 to 14 and itCount
/// becomes 15. The values 4 to 9 are left unused.
/// </summary>
public enum TInfoType : int
{
    itEcuName,
    itLambdaAdapt,
    itOutputNames,
    itEmptyTables,
    itReadTable3d = 0x0A,
    itReadTable2d,
    itReadTableTemp,
    itReadTableVolt,
    itReadTableLag,
    itCount
}

/// <summary>
/// ifRollLaunch is 22, so ifCount is 23.
/// </summary>
public enum TInputFunc : int
{
    ifOff,
    ifTable12,
    ifAutoStart,
    ifACSwitch,
    ifTractionOff,
    ifDispSwitch,
    ifLaunch,
    ifAngleRetard,
    ifTpsIdleSwitch,
    ifClutch,
    ifAntiLag,
    ifATSwitch,
    ifMarker,
    ifMethanol,
    ifATSelectorR,
    ifATSelectorD,
    ifATSelector3,
    ifATSelector2,
    ifATSelector1,
    ifATSportMode,
    ifATShiftUp,
    ifATShiftDown,
    ifRollLaunch,
    ifCount
}

/// <summary>
/// Sums to 16 bytes, with the uint Timestamp at offset 3 because Pack = 1 adds no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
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
    public TFeatures Features;
    public byte MapSensor;
    public byte Options;
    public byte Checksum;
}

public enum TMainCalcMode : int
{
    mcmSpeedDensity,
    mcmAlphaN,
    mcmAfs,
    mcmMixed,
}

public enum TOptionGas : byte
{
    KnockThrottleRetard,
    Boost3dMap,
}

public enum TOutputIndex1 : int
{
    oid1_A,
    oid1_B,
    oid1_C,
    oid1_D,
    oid1_L1,
    oid1_L2,
    oid1_Count
}

public enum TOutputIndex2 : int
{
    oid2_H1,
    oid2_H2,
    oid2_X1,
    oid2_X2,
    oid2_X3,
    oid2_X4,
    oid2_Count
}

public enum TOutputLogic : int
{
    olOff,
    olAnd,
    olOr,
    olXor,
    olIdleCorr
}

/// <summary>
/// The enum starts at 0x80 (128) and counts up by one. omATConvLock lands on 148 and omLastItem on
/// 149.
/// </summary>
public enum TOutputMode : int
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
    omLastItem
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TOutputNames
{
    /// <summary>
    /// 16 * 6 is 96 bytes, and the array must be exactly that long when marshalled.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 6)]
    public byte[] Text;
}

public enum TOutputOptions : byte
{
    __free = 0,
    MaxPower = 1,
    InvertOutput = 2,
    StartedEngineOnly = 3,
    _reserved = 4
}

/// <summary>
/// Sums to 14 bytes. The four threshold fields are signed shorts.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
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

public enum TOutputState : ushort
{
    stpSTEP1,
    stpSTEP2,
    stpSTEP3,
    stpSTEP4,
    stpL1,
    stpL2,
    stpH1,
    stpH2,
    genX1,
    genX2,
    genX3,
    genX4
}

/// <summary>
/// Response codes are the request code plus one for each pair listed, for example 0xB0 to 0xB1.
/// Every code is 0xFF or less, so it fits in the byte Type field of the packet structs.
/// </summary>
public enum TPacketType : int
{
    REQ_INFO = 0x00,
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
    REQ_VERSION = 0xF0,
    RES_VERSION = 0xF1,
    REQ_BOOT = 0xFE,
    RES_ERROR = 0xFF,
    REQ_FWD_PACKET = 0xC0,
    REQ_SET_LOGGER_CLOCK = 0xAE
}

/// <summary>
/// prmParamCount is 10, one past prmParamD2.
/// </summary>
public enum TParamId : int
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
    prmParamCount
}

public enum TProgPwmFlags : byte
{
    OffA,
    OffB,
    RunningEngine
}

/// <summary>
/// Eight bytes, with signed shorts ValueA and ValueB at offsets 2 and 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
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
/// Sums to 19 bytes. Because Pack = 1, the ushort fields Pos0 to Kd start at odd offsets 4, 6, 8,
/// 10 and 12, Duty0 sits at 15 and Duty100 at 17.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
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

/// <summary>
/// The only member is Enable, with value 0. The Options field of TPwm3D takes one byte.
/// </summary>
public enum TPwm3DOptions : byte
{
    Enable,
}

/// <summary>
/// InvertOutput is implicitly 0, and _reserved is set explicitly to 1.
/// </summary>
public enum TPwmOptions : byte
{
    InvertOutput,
    _reserved = 1,
}

/// <summary>
/// pwmProg1Plus3d is 21, one past pwmRpm.
/// </summary>
public enum TPwmOutputMode : int
{
    pwmOff,
    pwmIdle,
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
    pwmProg1Plus3d
}

/// <summary>
/// Three bytes: period, mode and the one-byte options enum.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TPwmSettings
{
    public byte Period;
    public byte Mode;
    public TPwmOptions Options;
}

public enum TPwmSettingsId : int
{
    pwms1,
    pwms2,
    pwms3,
    pwms4,
    pwms5,
    pwms6,
    pwmSettingsCount
}

public enum TRailSwitchMode : int
{
    rswOff,
    rswLpgAuto,
    rswByOutputSettings,
    rswWithCalibrations
}

/// <summary>
/// Six bytes, with Timestamp at offset 2.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqBootloader
{
    public byte Length;
    public byte Type;
    public uint Timestamp;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqFwdPacket
{
    public byte Length;
    public byte Type;
    /// <summary>
    /// 5 * 16 is 80 bytes, so the packet is 82 bytes in all.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5 * 16)]
    public byte[] FwdPacket;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqReadDbw
{
    public byte Length;
    public byte Type;
    public byte CmdId;
}

/// <summary>
/// Sums to 13 bytes, with a 10-byte Data array.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqReadInfo
{
    public byte Length;
    public byte Type;
    public byte InfoId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqReadLock
{
    public byte Length;
    public byte Type;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqReadParam
{
    public byte Length;
    public byte Type;
    public byte ParamId;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqReadTable
{
    public byte Length;
    public byte Type;
    public byte BlockId;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqReadVersion
{
    public byte Length;
    public byte Type;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqTestMode
{
    public byte Length;
    public byte Type;
    public byte TestMode;
    public byte TestArgument;
}

/// <summary>
/// 4 * 24 gives a 96-byte payload, so the struct is 99 bytes. The param, info and DBW read and
/// write structs below that use the same payload size are also 99 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqWriteDbw
{
    public byte Length;
    public byte Type;
    public byte CmdId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4 * 24)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqWriteInfo
{
    public byte Length;
    public byte Type;
    public byte InfoId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24 * 4)]
    public byte[] Data;
}

/// <summary>
/// Sums to 34 bytes. Each password array must have exactly 16 elements when marshalled.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqWriteLock
{
    public byte Length;
    public byte Type;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Password1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Password2;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqWriteParam
{
    public byte Length;
    public byte Type;
    public byte ParamId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4 * 24)]
    public byte[] Data;
}

/// <summary>
/// A 64-byte payload, so this struct and TResReadTable are each 67 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TReqWriteTable
{
    public byte Length;
    public byte Type;
    public byte BlockId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResReadDbw
{
    public byte Length;
    public byte Type;
    public byte CmdId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4 * 24)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResReadInfo
{
    public byte Length;
    public byte Type;
    public byte InfoId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24 * 4)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResReadLock
{
    public byte Length;
    public byte Type;
    public byte LockStatus;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResReadParam
{
    public byte Length;
    public byte Type;
    public byte ParamId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4 * 24)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResReadTable
{
    public byte Length;
    public byte Type;
    public byte BlockId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public byte[] Data;
}

/// <summary>
/// 2 + 12 + 16 = 30 bytes, where the 16 bytes are the embedded TChipId.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResReadVersion
{
    public byte Length;
    public byte Type;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
    public byte[] Version;
    public TChipId ChipId;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResWriteDbw
{
    public byte Length;
    public byte Type;
    public byte CmdId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4 * 24)]
    public byte[] Data;
}

/// <summary>
/// The write responses carry no payload. Each is 3 bytes long.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResWriteInfo
{
    public byte Length;
    public byte Type;
    public byte InfoId;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResWriteLock
{
    public byte Length;
    public byte Type;
    public byte DescId;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResWriteParam
{
    public byte Length;
    public byte Type;
    public byte ParamId;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TResWriteTable
{
    public byte Length;
    public byte Type;
    public byte BlockId;
}

/// <summary>
/// The values 0 to 4 are set explicitly, so reordering the members does not renumber them.
/// </summary>
public enum TRunlevel : int
{
    RL_INIT = 0,
    RL_STOP = 1,
    RL_PUSK = 2,
    RL_IDLE = 3,
    RL_MAIN = 4
}

/// <summary>
/// The values are implicit, so tmIdleRpm is 9. Inserting a member would move every later mode up by
/// one.
/// </summary>
public enum TTestMode : int
{
    tmOff,
    tmStartAngle,
    tmForcedAngle,
    tmSpark,
    tmAutoOscillations,
    tmAnalyzer,
    tmInjector,
    tmTach,
    tmInjPwm,
    tmIdleRpm
}

/// <summary>
/// Fourteen bytes: the Fast part at offsets 0 to 5, the Slow part at 6 to 11, then Deadband and
/// MapSlope.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TTransient
{
    public TTransientPart Fast;
    public TTransientPart Slow;
    public byte Deadband;
    public byte MapSlope;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TTransientItem
{
    public byte Duration;
    public byte Level;
    public byte TempCorr;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TTransientPart
{
    public TTransientItem Enrich;
    public TTransientItem Enlean;
}

/// <summary>
/// tfFlexFuel takes position 9, which makes tfCount 10.
/// </summary>
public enum TTriggerFunctionList : int
{
    tfOff,
    tfVvt1,
    tfVvt2,
    tfVvt1b,
    tfVvt2b,
    tfSpeed11,
    tfSpeed12,
    tfSpeed21,
    tfSpeed22,
    tfFlexFuel,
    tfCount
}

/// <summary>
/// tiReserved2 is 6, so tiCount is 7.
/// </summary>
public enum TTriggerInputNames : int
{
    tiDno,
    tiDh1,
    tiDh2,
    tiDh3,
    tiDh4,
    tiDh5,
    tiReserved2,
    tiCount
}

/// <summary>
/// Eight bytes long, since DetectionWindowA and DetectionWindowB are separate bytes. AngleAdj is
/// signed, with a range of -128 to 127.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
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

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TVvtSettings
{
    public sbyte EnableTemp;
    public byte EnableDelay;
}

/// <summary>
/// Each id is its position counted from zero. For example, InjVe3d is 10 because ten members come
/// before it, and EgrPos3d is 56. Adding or moving an entry renumbers every id after it.
/// </summary>
public enum eTableId : int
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
    InjPreliminary,
    sIgnAngle3d,
    sIgnIdleAngle,
    sIgnCltCorr,
    sIgnChargeTCorr,
    sIgnAccelCorrByRpm,
    sIgnPerCylCorr,
    sIgnPerGearCorr,
    sIgnStartAngle,
    DwellByVolt,
    DwellByRpm,
    KnockGain,
    BoostBaseDuty,
    BoostTargetByRpm,
    BoostTargetLimitByTps,
    sBoostBaseDutyPerGearCorr,
    sBoostBaseDutyIatCorr,
    BoostTargetLimitPerGear,
    BoostBaseDuty3d,
    DbwMaxPosLimitByRpm,
    DbwMinPosLimitByRpm,
    DbwRpmLimit,
    DbwBoostLimit3d,
    IdleRpm,
    sMethanolInjCorr,
    sMethanolAngleCorr,
    FlexFuelInjCorr,
    sFlexFuelAngleCorr,
    OutputPwmTable3d,
    AtShiftPoints3d,
    AtOilTConv,
    AtLinePressureByLoad,
    AtLinePressureByTemp,
    ProtectionRpmLimitPerGear,
    EgrPos3d
}
