/*
 * Defines the packed parameter blocks ParamStruct through ParamStruct8 and ParamStructDouble, the
 * packet structs for requests, the chip id block, and the enums that name packet types, flags,
 * outputs, inputs and PWM modes. Every struct uses sequential layout with Pack = 1, so field order
 * alone fixes each byte offset and the marshalled size is the plain sum of field sizes. Several
 * fixed arrays have lengths that equal a Count member of an enum in this namespace. Enums whose
 * underlying type is byte take one byte when used as a struct field, while the int-backed ones
 * appear here only as enums. Most enums set their values explicitly, so reordering their members
 * does not renumber them.
 */
using System;
using System.Runtime.InteropServices;

namespace EmsProtocol_v41
{
/// <summary>
/// The underlying type is byte, so the Option4 field in ParamStruct takes one byte. The members
/// take the values 0 to 7.
/// </summary>
public enum OptionStruct4:byte
{
    CkpOnDh5=0,
    DfOnDno=1,
    LaunchEnable=2,
    FlatShiftEnable=3,
    TractionEnable=4,
    ATManualGearEnable=5,
    AntiLagEnable=6,
    TractionAwd=7,
}
/// <summary>
/// The underlying type is byte, so ParamStructDouble.OptionD takes a single byte.
/// </summary>
public enum OptionStructDouble:byte
{
    __free=0,
    InjPwmEnable=1,
    LambdaAdaptation=2,
    FixedFuelPressure=3,
    FuelPTCorr=4,
}

/// <summary>
/// Field order is the wire layout. Moving, adding or resizing any field shifts the offset of every
/// field after it. Three of the option fields use types whose size is set elsewhere, so their
/// offsets depend on those types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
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
    /// Must hold exactly 3 elements when marshalled. A different length makes the marshaller throw.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]public byte[] free;
    public byte IdleRegulatorRange;
    public byte StrobCoilNum;
    public byte IdleMinPos60;
    public byte IdleAngleCorrSpeed;
    public TDigitalInputInversionMask DigitalInputInversionMask;
    public byte LambdaIdleSpeed;
    /// <summary>
    /// A two-byte unsigned field. The marshaller lays out its bytes in the host's byte order.
    /// </summary>
    public ushort TPS_0;
    public byte Lambda_0v;
    public byte Lambda_5v;
    /// <summary>
    /// MapMul is unsigned (0 to 65535) while MapAdd further down is a signed short (-32768 to
    /// 32767), so only the additive term can be negative.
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
    /// <summary>
    /// A signed short, unlike the unsigned ushort used for the rpm fields IdleACRpm and OilProtRpm.
    /// </summary>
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
    /// Two elements of 4 bytes each, 8 bytes in all. The outer array must have 2 entries, and each
    /// entry's own Option array must have exactly 4.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]public TDisplay8x2Options[] Display8x2Options;
    public byte IdlePickupAddRpm;
    public byte TcsMinThrottleLoLoad;
    public ushort IdleACRpm;
    public ushort IdleMovingRpm;
    public ushort OilProtRpm;
    public byte IdleCorrACOn;
    public byte IdleCorrACOff;
    public byte IdleCorrATOn;
    public byte IdleCorrATOff;
};

/// <summary>
/// Sums to 96 bytes: 52 bytes of scalars and free space, 18 for PwmSettings, 1 for
/// BoostOffPressure, then 7 + 10 + 8 for the three function arrays.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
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
    /// <summary>
    /// Signed, so values from -128 to 127 are accepted. ColdEngineTemp, OverheatTemp and
    /// __VvtEnableTemp below are signed the same way.
    /// </summary>
    public sbyte GasSwitchoverT;
    public byte __GasSwitchoverDuty;
    public byte ___GasPhhTreshold;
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
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]public byte[] __free;
    /// <summary>
    /// Six 3-byte TPwmSettings, 18 bytes in all. The array length equals pwmSettingsCount (6).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]public TPwmSettings[] PwmSettings;
    public byte BoostOffPressure;
    /// <summary>
    /// Seven entries, equal to tiCount in TTriggerInputNames.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]public byte[] TriggerFunc;
    /// <summary>
    /// Ten entries, equal to aiCount in TAnalogInputNames.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]public byte[] AnalogFunc;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]public byte[] InputFunc;
};

/// <summary>
/// Six 14-byte TOutputSettings make 84 bytes. The length equals oid1_Count in TOutputIndex1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct ParamStruct3
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]public TOutputSettings[] OutputSettings;
};

/// <summary>
/// Sums to 89 bytes. The two TVvtChannelSettings take 7 bytes each and TVvtSettings takes 2.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct ParamStruct4
{
    public byte RailSwitchMode;
    public ushort __GasSwitchoverRpm;
    public byte AngleAccelCorrSmoothZone;
    public byte AngleAccelCorrSmoothValue;
    public ushort OilPMul;
    public short OilPAdd;
    /// <summary>
    /// A two-byte gap that keeps AntiLagRpm at offset 11. Removing it would move every later field
    /// down by two.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]public byte[] free;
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
    /// Six bytes, one per element, with no count enum tied to it in this file.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]public byte[] GearRatio;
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
    /// Eight one-byte entries. They must be exactly 8 when marshalled.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]public byte[] CylOrder;
    public byte IdleStartPos;
    public byte IdleStartPosColdAdd;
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
};

/// <summary>
/// Same 84-byte shape as ParamStruct3. Here the length equals oid2_Count in TOutputIndex2.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct ParamStruct5
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]public TOutputSettings[] OutputSettings2;
};

/// <summary>
/// Four 8-byte TProgPwmOptions plus 20 free bytes make 52 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct ParamStruct6
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]public TProgPwmOptions[] ProgPwmOptions;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=20)]public byte[] _free;
};

/// <summary>
/// Sums to 39 bytes. ATGearSolenoids has 8 entries, which matches both the 8 TATRangeSelector
/// values and atslnCount.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct ParamStruct7
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]public byte[] ATGearSolenoids;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=5)]public byte[] _free;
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
    /// Both shift arrays hold exactly 5 bytes each, so together they take 10 bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=5)]public byte[] ATShiftRpm8Up;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=5)]public byte[] ATShiftRpm8Down;
    public byte ATBoostRetardShiftingMin;
    public byte ATBoostRetardShiftingMax;
};

/// <summary>
/// Made of two enum or byte fields, an 8-byte TEgr and 4 free bytes, for 14 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct ParamStruct8
{
    public TOptionGas OptionGas;
    public byte AirChargeBlendSpeed;
    public TEgr Egr;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]public byte[] free;
};

/// <summary>
/// Sums to 66 bytes. The embedded TTransient takes 14 of them, at offsets 43 to 56.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct ParamStructDouble
{
    public ushort InjTimeMultiplier10bit;
    public byte IgnExtRetardLightLoad;
    public byte IgnExtRetardFullLoad;
    public byte __IdleColdStartAddPos;
    public sbyte OpenLoopClt;
    public byte OpenLoopMap;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]public byte[] _free;
    public byte InjPerCylCorrByMap0;
    public byte InjPerCylCorrByMap100;
    public byte IgnPerCylCorrByMap0;
    public byte IgnPerCylCorrByMap100;
    public byte CrankColdEnrich;
    public byte CrankInjTime;
    public byte AfterStartEnrichLevel;
    public byte _TransientMapSlope;
    /// <summary>
    /// Signed, unlike the other injection time fields around it, so it can take values from -128 to
    /// 127.
    /// </summary>
    public sbyte InjTimeAdditive;
    public ushort InjectorSize;
    public byte MinInjTime;
    public byte LambdaLimitValue;
    public sbyte LambdaLimitTemp;
    public byte MethanolTargetLambda;
    public OptionStructDouble OptionD;
    public byte BoostIatLimitMin;
    public byte BoostIatLimitMax;
    public byte FuelLevel0;
    public byte FuelLevel100;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]public byte[] free;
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
    /// Stored inline as 14 bytes, laid out as Fast, then Slow, then Deadband and MapSlope.
    /// </summary>
    public TTransient Transient;
    public ushort FuelPMul;
    public short FuelPAdd;
    public byte FuelPAvg;
    public ushort FuelWorkingPressure;
    public ushort FuelPhhTreshold;
};
/// <summary>
/// Eight selector positions, 0 to 7, set explicitly, so reordering the members does not renumber
/// them.
/// </summary>
public enum TATRangeSelector:int
{
    atrsN=0,
    atrsR=1,
    atrsD=2,
    atrs3=3,
    atrs2=4,
    atrs1=5,
    atrsS=6,
    atrsM=7,
}

/// <summary>
/// atslnCount is 8, one past atsln6, which makes it the count of the solenoid members before it.
/// </summary>
public enum TATSolenoid:int
{
    atslnN=0,
    atslnR=1,
    atsln1=2,
    atsln2=3,
    atsln3=4,
    atsln4=5,
    atsln5=6,
    atsln6=7,
    atslnCount=8,
}

/// <summary>
/// Value 4 is kept as __free, so Selector stays at 5.
/// </summary>
public enum TATState:byte
{
    PartLock=0,
    FullLock=1,
    Shifting=2,
    Retard=3,
    __free=4,
    Selector=5,
}
/// <summary>
/// afCount is 19, one past afFuelP2.
/// </summary>
public enum TAnalogFunctionList:int
{
    afOff=0,
    afAcPressure=1,
    afTps2=2,
    afBackPressure=3,
    afFuelTemperature=4,
    afTableSwitch=5,
    afAutoStart=6,
    afMapSensor=7,
    afOilTemperature=8,
    afClt=9,
    afIat=10,
    afAfsSensor=11,
    afOilPressure=12,
    afBoostLimiter=13,
    afATTemperature=14,
    afFuelLevel=15,
    afEgrPos=16,
    afFuelP1=17,
    afFuelP2=18,
    afCount=19
}
/// <summary>
/// Ten analog inputs, numbered 0 to 9. aiCount is 10.
/// </summary>
public enum TAnalogInputNames:int
{
    aiAn1=0,
    aiAn2=1,
    aiAn3=2,
    aiAn4=3,
    aiAn5=4,
    aiAn6=5,
    aiAn7=6,
    aiAn8=7,
    aiAn9=8,
    aiAn10=9,
    aiCount=10
}
/// <summary>
/// A 4-byte generic packet with two argument bytes after the common Length and Type header.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TCommonPacket
{
    public byte Length;
    public byte Type;
    public byte Arg1;
    public byte Arg2;
};
/// <summary>
/// dbwcmdCount is 6, one past dbwcmdBootWriteBlock.
/// </summary>
public enum TDbwCmd:int
{
    dbwcmdReadSettings=0,
    dbwcmdWriteSettings=1,
    dbwcmdCalibrateAll=2,
    dbwcmdReadExtStatus=3,
    dbwcmdBootStart=4,
    dbwcmdBootWriteBlock=5,
    dbwcmdCount=6
}

public enum TDigitalInputInversionMask:byte
{
    Dno=0,
    Dh1=1,
    Dh2=2,
    Dh3=3,
    Dh4=4,
    Dh5=5
}

/// <summary>
/// The values start at 64 (0x40) and at 128 (0x80). No member takes a value below 64.
/// </summary>
public enum TDispValueId:int
{
    dvTripFuelCons=64,
    dvCurrFuelCons=65,
    dvTripDist=66,
    dvTripFuel=67,
    dvAfr=68,
    dvLambdaCorr=69,
    dvVoltage=70,
    dvBoost=71,
    dvFuelGauge1=128,
    dvFuelGauge2=129,
    dvBoostGauge1=130,
    dvBoostGauge2=131,
}
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TDisplay8x2Options
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]public byte[] Option;
};

/// <summary>
/// ecuCommonValuesCount is 25. The ten analog entries cvAn1 to cvAn10 take the values 10 to 19.
/// </summary>
public enum TEcuCommonValues:int
{
    cvOff=0,
    cvRpm=1,
    cvTps=2,
    cvSpeed=3,
    cvKpa=4,
    cvClt=5,
    cvIat=6,
    cvEgt=7,
    cvOilT=8,
    cvAirflow=9,
    cvAn1=10,
    cvAn2=11,
    cvAn3=12,
    cvAn4=13,
    cvAn5=14,
    cvAn6=15,
    cvAn7=16,
    cvAn8=17,
    cvAn9=18,
    cvAn10=19,
    cvVoltage=20,
    cvFuelLevel=21,
    cvFuelP=22,
    cvFuelT=23,
    cvBackP=24,
    ecuCommonValuesCount=25,
}
/// <summary>
/// Eight one-byte fields, 8 bytes in all, embedded in ParamStruct8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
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
};

/// <summary>
/// The underlying type is byte, so TChipId.Features takes one byte. The members take the values 0
/// to 6.
/// </summary>
public enum TFeatures:byte
{
    Ignition=0,
    Injection=1,
    InjPwm=2,
    Egt=3,
    Egt2=4,
    Vr2=5,
    Dbw=6,
};

/// <summary>
/// Each flag enum in this group sets values that start at 0, with the highest at 7, so every value
/// fits within one byte.
/// </summary>
public enum TFlagMajor:byte
{
    DPKV=0,
    DF=1,
    DBW=2,
    DAD=3,
    DNO=4,
    CLT=5,
    OILP=6,
    FUELP=7,
}

public enum TFlagMinor:byte
{
    Lambda=0,
    IAT=1,
    FuelT=2,
    OilT=3,
    VVT=4,
    EGR=5,
};

public enum TFlagNotify:byte
{
    TableSwitch=0,
    InjTimeLimit=1,
    Marker=2,
    AfterStartEnrich=3,
    PhasedMode=4,
    WritePending=5,
    Methanol=6,
    IdleCutoff=7,
}

public enum TFlagNotify2:byte
{
    Launch=0,
    FlatShift=1,
    AntiLag=2,
}

public enum TFlagProtection:byte
{
    Rpm=0,
    Overboost=1,
    Lambda=2,
    InjDuty=3,
    Clt=4,
    Egt=5,
    OilT=6,
}

public enum TGasSystemState:int
{
    fsInit=0,
    fsPetrol=1,
    fsPetrolFallback=2,
    fsGasWaiting=3,
    fsGasRailFilling=4,
    fsGas=5,
}

/// <summary>
/// Values 4 to 9 are unused. itCount is 15, one past itReadTableLag, and not the number of members,
/// which is 10.
/// </summary>
public enum TInfoType:int
{
    itEcuName=0,
    itLambdaAdapt=1,
    itOutputNames=2,
    itEmptyTables=3,
    itReadTable3d=10,
    itReadTable2d=11,
    itReadTableTemp=12,
    itReadTableVolt=13,
    itReadTableLag=14,
    itCount=15,
}
/// <summary>
/// ifCount is 20, one past ifATSportMode.
/// </summary>
public enum TInputFunc:int
{
    ifOff=0,
    ifTable12=1,
    ifAutoStart=2,
    ifACSwitch=3,
    ifTractionOff=4,
    ifDispSwitch=5,
    ifLaunch=6,
    ifAngleRetard=7,
    ifTpsIdleSwitch=8,
    ifClutch=9,
    ifAntiLag=10,
    ifATSwitch=11,
    ifMarker=12,
    ifMethanol=13,
    ifATSelectorR=14,
    ifATSelectorD=15,
    ifATSelector3=16,
    ifATSelector2=17,
    ifATSelector1=18,
    ifATSportMode=19,
    ifCount=20
}
/// <summary>
/// Sums to 16 bytes. Pack = 1 places the 4-byte Timestamp at offset 3, with no padding to align it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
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
};

public enum TMainCalcMode:int
{
    mcmSpeedDensity=0,
    mcmAlphaN=1,
    mcmAfs=2,
    mcmMixed=3,
}

public enum TOptionGas:byte
{
    KnockThrottleRetard=0,
    Boost3dMap=1,
}

/// <summary>
/// oid1_Count (6) sets the length of ParamStruct3.OutputSettings.
/// </summary>
public enum TOutputIndex1:int
{
    oid1_A=0,
    oid1_B=1,
    oid1_C=2,
    oid1_D=3,
    oid1_L1=4,
    oid1_L2=5,
    oid1_Count=6
};

/// <summary>
/// oid2_Count (6) sets the length of ParamStruct5.OutputSettings2.
/// </summary>
public enum TOutputIndex2:int
{
    oid2_H1=0,
    oid2_H2=1,
    oid2_X1=2,
    oid2_X2=3,
    oid2_X3=4,
    oid2_X4=5,
    oid2_Count=6
}

public enum TOutputLogic:int
{
    olOff=0,
    olAnd=1,
    olOr=2,
    olXor=3,
    olIdleCorr=4,
}
/// <summary>
/// Every value lies from 128 to 148, and omLastItem is 149, one past omATConvLock.
/// </summary>
public enum TOutputMode:int
{
    omFuelPump=128,
    omNitroMethanol=129,
    omKnock=130,
    omAirConditioner=131,
    omFan=132,
    omMainRelay=133,
    omStarterBlock=134,
    omAutoStart=135,
    omShowCE=136,
    omGasValve=137,
    omGasLed=138,
    omRail1=139,
    omRail2=140,
    omTcs=141,
    omButton=142,
    omShiftLight=143,
    omATS1=144,
    omATS2=145,
    omATS3=146,
    omATS4=147,
    omATConvLock=148,
    omLastItem=149,
}
/// <summary>
/// A single 96-byte block that must be exactly 96 elements when marshalled.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TOutputNames
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=96)]public byte[] Text;
};

public enum TOutputOptions:byte
{
    __free=0,
    MaxPower=1,
    InvertOutput=2,
    StartedEngineOnly=3,
    _reserved=4,
}
/// <summary>
/// Four bytes, then four signed shorts (8 bytes), then two delay bytes, for 14 bytes. On, Off, On2
/// and Off2 can be negative.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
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
};

/// <summary>
/// The underlying type is ushort, and the values run from 0 (stpSTEP1) to 11 (genX4).
/// </summary>
public enum TOutputState:ushort
{
    stpSTEP1=0,
    stpSTEP2=1,
    stpSTEP3=2,
    stpSTEP4=3,
    stpL1=4,
    stpL2=5,
    stpH1=6,
    stpH2=7,
    genX1=8,
    genX2=9,
    genX3=10,
    genX4=11,
}
/// <summary>
/// Most requests pair with a response whose code is one higher, for example REQ_READ_TABLE 48 with
/// RES_READ_TABLE 49. Every code is 255 or less, so it fits in the byte Type field.
/// </summary>
public enum TPacketType:int
{
    REQ_INFO=0,
    RES_INFO=1,
    REQ_READ_PARAM=16,
    RES_READ_PARAM=17,
    REQ_WRITE_PARAM=32,
    RES_WRITE_PARAM=33,
    REQ_READ_TABLE=48,
    RES_READ_TABLE=49,
    REQ_WRITE_TABLE=64,
    RES_WRITE_TABLE=65,
    REQ_READ_INFO=144,
    RES_READ_INFO=145,
    REQ_WRITE_INFO=146,
    RES_WRITE_INFO=147,
    REQ_READ_LOCK=148,
    RES_READ_LOCK=149,
    REQ_WRITE_LOCK=150,
    RES_WRITE_LOCK=151,
    REQ_TEST_MODE=160,
    RES_TEST_MODE=161,
    REQ_READ_DBW=176,
    RES_READ_DBW=177,
    REQ_WRITE_DBW=178,
    RES_WRITE_DBW=179,
    REQ_VERSION=240,
    RES_VERSION=241,
    /// <summary>
    /// 254 and 255 are the top two byte values. REQ_BOOT, REQ_FWD_PACKET and REQ_SET_LOGGER_CLOCK
    /// have no paired response code listed.
    /// </summary>
    REQ_BOOT=254,
    RES_ERROR=255,
    REQ_FWD_PACKET=192,
    REQ_SET_LOGGER_CLOCK=174,
}

/// <summary>
/// prmParamCount is 10, one past prmParamD2.
/// </summary>
public enum TParamId:int
{
    prmParam1=0,
    prmParam2=1,
    prmParam3=2,
    prmParam4=3,
    prmParam5=4,
    prmParam6=5,
    prmParam7=6,
    prmParam8=7,
    prmParamD1=8,
    prmParamD2=9,
    prmParamCount=10,
}

public enum TProgPwmFlags:byte
{
    OffA=0,
    OffB=1,
    RunningEngine=2,
}
/// <summary>
/// Sums to 8 bytes. ValueA and ValueB are signed shorts at offsets 2 and 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TProgPwmOptions
{
    public byte Param;
    public TProgPwmFlags Flag;
    public short ValueA;
    public short ValueB;
    public byte DutyA;
    public byte DutyB;
};

public enum TPwmOptions:byte
{
    InvertOutput=0,
    _reserved=1,
}

public enum TPwmOutputMode:int
{
    pwmOff=0,
    pwmIdle=1,
    pwmBoost=2,
    pwmTable3d=3,
    pwmVvt1=4,
    pwmVvt2=5,
    pwmVvt1b=6,
    pwmVvt2b=7,
    pwmAbsorber=8,
    pwmManual=9,
    pwmProg1=10,
    pwmProg2=11,
    pwmProg3=12,
    pwmProg4=13,
    pwmProg1x2=14,
    pwmProg3x4=15,
    pwmProgMax12=16,
    pwmProgMax34=17,
    pwmATLinePressure=18,
    pwmSpeed=19,
    pwmRpm=20,
}
/// <summary>
/// Three bytes long. ParamStruct2 holds six of these.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TPwmSettings
{
    public byte Period;
    public byte Mode;
    public TPwmOptions Options;
};

public enum TPwmSettingsId:int
{
    pwms1=0,
    pwms2=1,
    pwms3=2,
    pwms4=3,
    pwms5=4,
    pwms6=5,
    pwmSettingsCount=6,
}

public enum TRailSwitchMode:int
{
    rswOff=0,
    rswLpgAuto=1,
    rswByOutputSettings=2,
    rswWithCalibrations=3,
}
/// <summary>
/// Sums to 6 bytes. With Pack = 1, Timestamp sits at offset 2 with no alignment padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqBootloader
{
    public byte Length;
    public byte Type;
    public uint Timestamp;
};
/// <summary>
/// A 2-byte header plus an 80-byte array makes 82 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqFwdPacket
{
    public byte Length;
    public byte Type;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=80)]public byte[] FwdPacket;
};
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqReadDbw
{
    public byte Length;
    public byte Type;
    public byte CmdId;
};
/// <summary>
/// Sums to 13 bytes. Data must hold exactly 10 elements.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqReadInfo
{
    public byte Length;
    public byte Type;
    public byte InfoId;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]public byte[] Data;
};
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqReadLock
{
    public byte Length;
    public byte Type;
};
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqReadParam
{
    public byte Length;
    public byte Type;
    public byte ParamId;
};
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqReadTable
{
    public byte Length;
    public byte Type;
    public byte BlockId;
};
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqReadVersion
{
    public byte Length;
    public byte Type;
};
/// <summary>
/// Four bytes in all: the header, then a mode byte and an argument byte.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqTestMode
{
    public byte Length;
    public byte Type;
    public byte TestMode;
    public byte TestArgument;
};

/// <summary>
/// Sums to 99 bytes, with a 96-byte Data array.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqWriteDbw
{
    public byte Length;
    public byte Type;
    public byte CmdId;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=96)]public byte[] Data;
};
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqWriteInfo
{
    public byte Length;
    public byte Type;
    public byte InfoId;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=96)]public byte[] Data;
};
/// <summary>
/// Sums to 34 bytes. Each password array must hold exactly 16 elements when marshalled.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TReqWriteLock
{
    public byte Length;
    public byte Type;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]public byte[] Password1;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]public byte[] Password2;
};

}
