/*
 * Lays out the controller's parameter blocks as byte-exact structs that embed the EmsProtocol_v42
 * enums and sub-structs, alongside byte-backed option enums numbered from 0. With sequential
 * layout and Pack = 1, each block marshals as its fields in declaration order with no padding, so
 * changing any field's type, array length or position shifts every later offset. Among the blocks
 * whose member types are all shown, ParamStruct2 is exactly 96 bytes, ParamStruct3 and
 * ParamStruct5 are 84, ParamStruct4 is 95 and ParamStruct6 is 55, all within the 96-byte Data
 * arrays of the parameter packets. ParamStruct's total depends on the sizes of
 * TDigitalInputInversionMask and TDisplay8x2Options.
 */
using System.Runtime.InteropServices;
using EmsProtocol_v42;

namespace EmsProtocol_v43
{
    #region Parameter 1 definition

    /// <summary>
    /// Mask bits of Option structure
    /// </summary>
    public enum OptionStruct : byte
    {
        /// <summary>
        /// Values run 0 to 7, one per bit position of a byte; taken as a bit, AfrControl (3)
        /// corresponds to 1 &lt;&lt; 3 = 0x08. A field of this type stores the whole byte, so it
        /// can hold combinations with no member name.
        /// </summary>
        DbwEnable, ___free, ParallelSpark, AfrControl, TpsMapCorrEnable, PhasedInj, PhasedSpark, ParallelInj,
    }

    /// <summary>
    /// Mask bits of Option2 structure
    /// </summary>
    public enum OptionStruct2 : byte
    {
        /// <summary>
        /// Same 0 to 7 numbering; BoostOffPartLoad, at 7, corresponds to the top bit, 0x80.
        /// </summary>
        InvertDUI, EgtBoostLimit, PhasedStart, Mode_36_1, EnableDD, BoostSpoolEnable, BoostExtOpt, BoostOffPartLoad
    }

    /// <summary>
    /// Mask bits of Option3 structure
    /// </summary>
    public enum OptionStruct3 : byte
    {
        /// <summary>
        /// Same 0 to 7 numbering; Mode_36_3 is 7 and IdleStepperMode is 0.
        /// </summary>
        IdleStepperMode, RollLaunchEnable, DoubleInjRail, DFLevelMode, NarrowbandSensor, Mode_36_2_2_2, Mode_32_2_1, Mode_36_3
    }

    /// <summary>
    /// Mask bits of Option4 structure
    /// </summary>
    public enum OptionStruct4 : byte
    {
        /// <summary>
        /// Same 0 to 7 numbering; TractionAwd is 7.
        /// </summary>
        CkpOnDh5, DfOnDno, LaunchEnable, FlatShiftEnable, TractionEnable, ATManualGearEnable, AntiLagEnable, TractionAwd
    }

    /// <summary>
    /// Mask bits of OptionStructDouble structure
    /// </summary>
    public enum OptionStructDouble : byte
    {
        /// <summary>
        /// Only five members, 0 to 4, so bit positions 5 to 7 have no name.
        /// </summary>
        FlexFuel, InjPwmEnable, LambdaAdaptation, FixedFuelPressure, FuelPTCorr
    }

    /// <summary>
    /// Structure 'ParamStruct'
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct
    {
        /// <summary>
        /// Offsets from 0 upward: CylCount 0, DPKV_NO 2, Option 5, Option2 6, Option3 7, CylShift
        /// 8, and the two-byte free block at 11 and 12.
        /// </summary>
        public byte CylCount;
        public byte DPKV_TOTAL;
        public byte DPKV_NO;
        /// <summary>
        /// Signed corrections span -128 to 127, while the byte fields around them span 0 to 255.
        /// </summary>
        public sbyte DpkvPuskCorr;
        public sbyte NullAngleCorr;
        public OptionStruct Option;
        public OptionStruct2 Option2;
        public OptionStruct3 Option3;
        public byte CylShift;
        public sbyte VoltageCalibration;
        public byte EngineDisplacement;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (2))]
        public byte[] free;
        public byte IdleRegulatorRange;
        public byte StrobCoilNum;
        public byte IdleMinPos60;
        public byte IdleAngleCorrSpeed;
        /// <summary>
        /// Starts at offset 17; every later offset in this struct depends on the size of
        /// TDigitalInputInversionMask.
        /// </summary>
        public TDigitalInputInversionMask DigitalInputInversionMask;
        public byte LambdaIdleSpeed;
        /// <summary>
        /// A ushort spans 0 to 65535 and, with no padding, may sit at an odd offset; the marshaller
        /// writes it in the host's byte order.
        /// </summary>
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
        /// <summary>
        /// Signed 16-bit, so this offset can be below zero, unlike the unsigned MapMul.
        /// </summary>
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
        /// Two TDisplay8x2Options elements are placed inline, so the managed array needs exactly
        /// two elements before marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (2))]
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

    #endregion

    #region Parameter 2 definition

    /// <summary>
    /// Structure 'ParamStruct2'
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
        public byte AirHeatingRatio;
        public byte ___GasPhhTreshold;
        /// <summary>
        /// First two-byte field in this block, at offsets 14 and 15 after fourteen single bytes.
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
        /// Fills offsets 44 to 51, which keeps PwmSettings starting at 52.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (8))]
        public byte[] __free;
        /// <summary>
        /// Six 3-byte entries at offsets 52 to 69, the same count as pwmSettingsCount.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (6))]
        public TPwmSettings[] PwmSettings;
        public byte BoostOffPressure;
        /// <summary>
        /// Seven entries at 71 to 77, the same count as tiCount; AnalogFunc then takes 78 to 87 and
        /// InputFunc 88 to 95, ending the block at exactly 96 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (7))]
        public byte[] TriggerFunc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (10))]
        public byte[] AnalogFunc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (8))]
        public byte[] InputFunc;
    }

    #endregion

    #region Parameter 3 definition

    /// <summary>
    /// Structure 'ParamStruct3'
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct3
    {
        /// <summary>
        /// Six 14-byte entries, 84 bytes, the same count as oid1_Count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (6))]
        public TOutputSettings[] OutputSettings;
    }

    #endregion

    #region Parameter 4 definition

    /// <summary>
    /// Structure 'ParamStruct4'
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct4
    {
        /// <summary>
        /// Offsets run from 0: GearRatio sits at 24 to 29, CylOrder at 54 to 61, Vvt1 at 64, Vvt2
        /// at 72, VvtSettings at 80, and RollLaunchLambdaMul ends the block at 94.
        /// </summary>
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
        public sbyte BoostSpoolVeCorr;
        public byte PwmManualPos;
        public byte PwmRpmMult;
        public byte PwmSpeedMult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (6))]
        public byte[] GearRatio;
        public ushort LaunchRpm;
        public byte LaunchBoostLimit;
        public sbyte LaunchInitialAngle;
        public byte LaunchAngleRiseSpeed;
        public ushort FlatShiftRpm;
        public sbyte FlatShiftInitialAngle;
        public byte FlatShiftAngleRiseSpeed;
        /// <summary>
        /// Two fields declared together are laid out in written order: PhhRpmOff at 39, PhhRpmOn at
        /// 40.
        /// </summary>
        public byte PhhRpmOff, PhhRpmOn;
        public byte IdleAfterStartPosAdd0;
        public byte IdleAfterStartPosAdd60;
        public byte PhhSpeed;
        public byte PhhDelayHi;
        public byte PhhDelayLo;
        public byte DD_IgnoreMapLevel;
        public byte EngineBrakingReduction;
        public byte LaunchOffSpeed;
        public byte FlatShiftBoostLimit;
        public byte BoostBackPLimitHi, BoostBackPLimitLo;
        public byte BoostSolenoidRangeMin, BoostSolenoidRangeMax;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (8))]
        public byte[] CylOrder;
        public byte IdleStartPos;
        public byte IdleStartPosColdAdd;
        /// <summary>
        /// Each channel struct is embedded inline as 8 bytes, not held by reference.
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
        public byte LaunchSparkCut;
        public sbyte RollLaunchAngle;
        public byte RollLaunchSparkCut;
        public byte RollLaunchLambdaMul;
    }

    #endregion

    #region Parameter 5 definition

    /// <summary>
    /// Structure 'ParamStruct5'
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct5
    {
        /// <summary>
        /// Six 14-byte entries, again 84 bytes, the same count as oid2_Count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (6))]
        public TOutputSettings[] OutputSettings2;
    }

    #endregion

    #region Parameter 6 definition

    /// <summary>
    /// Structure 'ParamStruct6'
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct6
    {
        /// <summary>
        /// Four 8-byte entries fill offsets 0 to 31 and _free fills 32 to 51, so
        /// RollLaunchSparkPass, LaunchSparkPass and AntiLagSparkPass sit at 52, 53 and 54.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (4))]
        public TProgPwmOptions[] ProgPwmOptions;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (20))]
        public byte[] _free;
        public byte RollLaunchSparkPass;
        public byte LaunchSparkPass;
        public byte AntiLagSparkPass;
    }
    #endregion
}
