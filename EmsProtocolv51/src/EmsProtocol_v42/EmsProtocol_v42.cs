/*
 * Declares fixed binary layouts: every struct uses sequential layout with one-byte packing, so its
 * fields map in declaration order onto a contiguous byte buffer with no padding. ByValArray
 * attributes embed fixed-length arrays inline, marshaled as exactly SizeConst elements. Enums with
 * a byte base type serve as one-byte fields inside those structs. The int-based enums list
 * selector values, and several of them end in a count member. There are no methods or shared state
 * here. Changing any field's order, type or array length moves the offset of every field after it.
 */
using System;
using System.Runtime.InteropServices;
using EmsProtocol_v41;

namespace EmsProtocol_v42
{
    /// <summary>
    /// Members take the values 0 through 7 in declaration order. The byte base type lets
    /// ParamStruct.Option occupy exactly one byte. Inserting or reordering a member renumbers those
    /// after it and changes how a stored byte decodes.
    /// </summary>
    public enum OptionStruct : byte
    {
        DbwEnable,
        /// <summary>
        /// Holds value 1, so ParallelSpark stays at 2 and every later member keeps its number.
        /// </summary>
        ___free,
        ParallelSpark,
        AfrControl,
        TpsMapCorrEnable,
        PhasedInj,
        PhasedSpark,
        ParallelInj
    };

    public enum OptionStruct2 : byte
    {
        InvertDUI,
        EgtBoostLimit,
        PhasedStart,
        Mode_36_1,
        EnableDD,
        BoostSpoolEnable,
        BoostExtOpt,
        BoostOffPartLoad
    };

    public enum OptionStruct3 : byte
    {
        IdleStepperMode,
        RollLaunchEnable,
        DoubleInjRail,
        DFLevelMode,
        NarrowbandSensor,
        Mode_36_2_2_2,
        Mode_32_2_1,
        ExternalMap
    };

    public enum OptionStruct4 : byte
    {
        CkpOnDh5,
        DfOnDno,
        LaunchEnable,
        FlatShiftEnable,
        TractionEnable,
        ATManualGearEnable,
        AntiLagEnable,
        TractionAwd
    };

    /// <summary>
    /// Five members with values 0 to 4, stored as the single byte ParamStructDouble.OptionD.
    /// </summary>
    public enum OptionStructDouble : byte
    {
        FlexFuel,
        InjPwmEnable,
        LambdaAdaptation,
        FixedFuelPressure,
        FuelPTCorr
    };

    /// <summary>
    /// Pack = 1 inserts no padding, so each offset is a plain running sum. The ten one-byte fields
    /// fill bytes 0-9, free fills 10-12, and six more single bytes reach 18. TPS_0 therefore lands
    /// at 19-20, an odd offset that default alignment would have pushed to 20. Summed to the end,
    /// the struct spans 93 bytes.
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
        /// Three reserved inline bytes that keep IdleRegulatorRange at offset 13.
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
        /// Two inline TDisplay8x2Options of four bytes each fill offsets 73-80, which puts
        /// IdlePickupAddRpm at 81 and OilProtRpm at 87-88.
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
    };

    /// <summary>
    /// The fields up to EgtBoostLimitRangeHi fill bytes 0-43. For example, the two-byte CrankRpm
    /// sits at 14-15 after fourteen single bytes.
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
        /// Eight reserved bytes at 44-51 fix PwmSettings at offset 52. Resizing them would shift
        /// PwmSettings, BoostOffPressure, TriggerFunc, AnalogFunc and InputFunc.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] __free;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TPwmSettings[] PwmSettings;
        public byte BoostOffPressure;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] TriggerFunc;
        /// <summary>
        /// Ten entries, the same number as TAnalogInputNames.aiCount.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] AnalogFunc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] InputFunc;
    };

    /// <summary>
    /// Contains only six inline TOutputSettings, so its size is six times that type's size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct3
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TOutputSettings[] OutputSettings;
    };

    /// <summary>
    /// Nested TVvtChannelSettings and TVvtSettings values are laid out inline where they are
    /// declared, so their sizes decide where TcsTargetSlipMin and the fields after it begin. The
    /// sbyte fields such as AntiLagAngle span -128 to 127. The short OilPAdd and BackPAdd can hold
    /// negative values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct4
    {
        public byte RailSwitchMode;
        public byte __GasSwitchoverRpm;
        public byte AntiLagThrottleOpen;
        public byte AngleAccelCorrSmoothZone;
        public byte AngleAccelCorrSmoothValue;
        public ushort OilPMul;
        public short OilPAdd;
        public byte AntiLagDuration;
        public byte AntiLagSparkCut;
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
        /// Eight inline bytes, so IdleStartPos directly follows the last CylOrder entry.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] CylOrder;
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
        public byte LaunchSparkCut;
        public sbyte RollLaunchAngle;
        public byte RollLaunchSparkCut;
        public byte RollLaunchLambdaMul;
    };

    /// <summary>
    /// Same layout as ParamStruct3, six inline TOutputSettings; only the field name differs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct5
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TOutputSettings[] OutputSettings2;
    };

    /// <summary>
    /// The 20 reserved bytes after ProgPwmOptions place RollLaunchSparkPass at four TProgPwmOptions
    /// sizes plus 20, followed by LaunchSparkPass and AntiLagSparkPass.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct6
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public TProgPwmOptions[] ProgPwmOptions;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] _free;
        public byte RollLaunchSparkPass;
        public byte LaunchSparkPass;
        public byte AntiLagSparkPass;
    };

    /// <summary>
    /// Every member has a fixed size, so the struct spans 39 bytes. It holds 8 bytes of
    /// ATGearSolenoids, 5 reserved bytes and 14 single bytes. ATShiftRpm8Up then starts at 27 and
    /// ATShiftRpm8Down at 32, and the two boost retard bytes sit at 37 and 38.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct7
    {
        /// <summary>
        /// Length 8 equals TATSolenoid.atslnCount.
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
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ATShiftRpm8Up;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ATShiftRpm8Down;
        public byte ATBoostRetardShiftingMin;
        public byte ATBoostRetardShiftingMax;
    };

    /// <summary>
    /// TOptionGas and TEgr are embedded by value. TEgr's eight bytes start right after
    /// AirChargeBlendSpeed, and four reserved bytes close the struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct8
    {
        public TOptionGas OptionGas;
        public byte AirChargeBlendSpeed;
        public TEgr Egr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] free;
    }

    /// <summary>
    /// Running offsets put InjectorSize at 18-19, OptionD at 24, the reserved free bytes at 29-32
    /// and Transient at 43. Fields after Transient move with that type's size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStructDouble
    {
        public ushort InjTimeMultiplier10bit;
        public byte IgnExtRetardLightLoad;
        public byte IgnExtRetardFullLoad;
        public byte __IdleColdStartAddPos;
        public sbyte OpenLoopClt;
        public byte OpenLoopMapHi;
        public byte OpenLoopMapLo;
        public byte _free;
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
        public TTransient Transient;
        public ushort FuelPMul;
        public short FuelPAdd;
        public byte FuelPAvg;
        public ushort FuelWorkingPressure;
        public ushort FuelPhhTreshold;
    };

    /// <summary>
    /// Declared without a base type, so it is int-sized. None of the packed structs here uses it as
    /// a field type. Its eight values run 0 to 7.
    /// </summary>
    public enum TATRangeSelector
    {
        atrsN,
        atrsR,
        atrsD,
        atrs3,
        atrs2,
        atrs1,
        atrsS,
        atrsM
    };

    /// <summary>
    /// atslnCount evaluates to 8, the number of solenoid members before it.
    /// </summary>
    public enum TATSolenoid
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
    };

    /// <summary>
    /// One-byte enum; __free holds value 4, so Selector stays at 5.
    /// </summary>
    public enum TATState : byte
    {
        PartLock,
        FullLock,
        Shifting,
        Retard,
        __free,
        Selector
    };

    /// <summary>
    /// afOff is 0, so afLambda2 is 19 and afCount evaluates to 20.
    /// </summary>
    public enum TAnalogFunctionList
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
    };

    /// <summary>
    /// aiAn1 is 0, so aiAnN equals N minus 1 and aiCount is 10.
    /// </summary>
    public enum TAnalogInputNames
    {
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
    };

    /// <summary>
    /// Four one-byte fields with no padding, so the struct is exactly 4 bytes, in the order Length,
    /// Type, Arg1, Arg2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCommonPacket
    {
        public byte Length;
        public byte Type;
        public byte Arg1;
        public byte Arg2;
    };

    /// <summary>
    /// Values 0 to 5, so dbwcmdCount evaluates to 6.
    /// </summary>
    public enum TDbwCmd
    {
        dbwcmdReadSettings,
        dbwcmdWriteSettings,
        dbwcmdCalibrateAll,
        dbwcmdReadExtStatus,
        dbwcmdBootStart,
        dbwcmdBootWriteBlock,
        dbwcmdCount
    };

    /// <summary>
    /// Values 0 to 5. The byte base type keeps ParamStruct.DigitalInputInversionMask at one byte,
    /// offset 17.
    /// </summary>
    public enum TDigitalInputInversionMask : byte
    {
        Dno,
        Dh1,
        Dh2,
        Dh3,
        Dh4,
        Dh5
    };

    /// <summary>
    /// Explicit starting values split the list into two runs. dvTripFuelCons is 64 and the next
    /// members count up, so dvBoost is 71. dvFuelGauge1 restarts at 128, making dvBoostGauge2 131,
    /// and no member takes 72 to 127.
    /// </summary>
    public enum TDispValueId
    {
        dvTripFuelCons = 64,
        dvCurrFuelCons,
        dvTripDist,
        dvTripFuel,
        dvLambda,
        dvLambdaCorr,
        dvVoltage,
        dvBoost,
        dvFuelGauge1 = 128,
        dvFuelGauge2,
        dvBoostGauge1,
        dvBoostGauge2
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDisplay8x2Options
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Option;
    };

    /// <summary>
    /// cvAn1 through cvAn10 take values 10 to 19, so cvAnN is the matching TAnalogInputNames value
    /// plus 10. For example, aiAn3 is 2 and cvAn3 is 12. ecuCommonValuesCount evaluates to 25.
    /// </summary>
    public enum TEcuCommonValues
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
        ecuCommonValuesCount
    };

    /// <summary>
    /// Eight one-byte fields, so the struct is 8 bytes in ParamStruct8.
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
    };

    /// <summary>
    /// Values 0 to 6, stored as the single byte TChipId.Features.
    /// </summary>
    public enum TFeatures : byte
    {
        Ignition,
        Injection,
        InjPwm,
        Egt,
        Egt2,
        Vr2,
        Dbw
    };

    /// <summary>
    /// Eight members, values 0 to 7, held in a byte.
    /// </summary>
    public enum TFlagMajor : byte
    {
        DPKV,
        DF,
        DBW,
        DAD,
        DNO,
        CLT,
        OILP,
        FUELP
    };

    public enum TFlagMinor : byte
    {
        Lambda,
        IAT,
        FuelT,
        OilT,
        VVT,
        EGR
    };

    public enum TFlagNotify : byte
    {
        TableSwitch,
        InjTimeLimit,
        Marker,
        AfterStartEnrich,
        PhasedMode,
        WritePending,
        Methanol,
        IdleCutoff
    };

    public enum TFlagNotify2 : byte
    {
        Launch,
        FlatShift,
        AntiLag
    };

    /// <summary>
    /// Values 0 to 6; Rpm is 0 and OilT is 6.
    /// </summary>
    public enum TFlagProtection : byte
    {
        Rpm,
        Overboost,
        Lambda,
        InjDuty,
        Clt,
        Egt,
        OilT
    };

    /// <summary>
    /// Int-sized, values 0 for fsInit through 5 for fsGas.
    /// </summary>
    public enum TGasSystemState
    {
        fsInit,
        fsPetrol,
        fsPetrolFallback,
        fsGasWaiting,
        fsGasRailFilling,
        fsGas
    };

    /// <summary>
    /// The first four members take 0 to 3. itReadTable3d restarts at 10, so the table readers span
    /// 10 to 14. itCount evaluates to 15, one past the highest value, not the nine named members.
    /// </summary>
    public enum TInfoType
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
        itCount
    };

    /// <summary>
    /// ifCount evaluates to 22, counting every member from ifOff at 0 through ifRollLaunch at 21.
    /// </summary>
    public enum TInputFunc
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
        /// <summary>
        /// Holds value 20; removing it would renumber ifRollLaunch from 21 to 20 and ifCount from
        /// 22 to 21.
        /// </summary>
        __ifFree,
        ifRollLaunch,
        ifCount
    };

    /// <summary>
    /// Packing places the four-byte Timestamp at offsets 3-6, which is unaligned; default layout
    /// would move it to 4. The remaining bytes run from IgnOutputs at 7 to Checksum at 15, for 16
    /// bytes in total.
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
    };
}
