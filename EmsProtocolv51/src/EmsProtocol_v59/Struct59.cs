/*
 * Declares packed binary layouts and numbered code lists for the v59 protocol. It covers
 * three-byte write replies, transient enrichment and VVT settings, run levels, test modes, trigger
 * functions and inputs, and the table id list. Every structure uses sequential layout with Pack =
 * 1, so marshalled fields follow each other with no padding and each size is a plain sum of field
 * sizes. Enum members without explicit values are numbered by position, so inserting or reordering
 * a member changes every later number.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v59
{
    /// <summary>
    /// Three bytes: Length, Type and InfoId at offsets 0, 1 and 2. TResWriteLock, TResWriteParam
    /// and TResWriteTable below have the same shape and differ only in the name of the third byte.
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
    /// Values run from RL_INIT = 0 to RL_MAIN = 4.
    /// </summary>
    public enum TRunlevel
    {
        RL_INIT,
        RL_STOP,
        RL_PUSK,
        RL_IDLE,
        RL_MAIN
    }

    /// <summary>
    /// Here tmOff is 0 and tmIdleRpm is 10, while the v40 Jetronic enum of the same name numbers
    /// its modes differently.
    /// </summary>
    public enum TTestMode
    {
        tmOff,
        tmStartAngle,
        tmForcedAngle,
        tmSpark,
        tmAutoOscillations,
        tmSparkDryer,
        tmAnalyzer,
        tmInjector,
        tmTach,
        tmInjPwm,
        tmIdleRpm
    }

    /// <summary>
    /// 14 bytes: Fast at offsets 0 to 5, Slow at 6 to 11, Deadband at 12 and MapSlope at 13. Each
    /// part is two 3-byte TTransientItem values.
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
    /// tfCount ends as 10, the number of functions listed before it, tfOff included.
    /// </summary>
    public enum TTriggerFunctionList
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
    /// tiCount ends as 7, counting tiDno through tiReserved2.
    /// </summary>
    public enum TTriggerInputNames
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
    /// Eight bytes. AngleAdj at offset 3 is the only signed field, with a range of -128 to 127.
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
        /// <summary>
        /// Two bytes. EnableTemp is signed, so it can go below zero, down to -128.
        /// </summary>
        public sbyte EnableTemp;
        public byte EnableDelay;
    }

    /// <summary>
    /// 67 ids numbered 0 to 66 by position alone, so GridRpm8IdleAngle = 0, InjVe3d = 11 and
    /// ProtectionRpmLimitPerGear = 66. Adding a member in the middle renumbers everything after it.
    /// </summary>
    public enum eTableId : int
    {
        //Глобальные таблицы
        GridRpm8IdleAngle = 0, //только 8 значенией
        GridRpm16,
        GridRpm12,
        GridRpmBoost,
        sDefaultAirTCorr,

        //вспомогательные таблицы
        SensorCltConv,
        SensorIatConv,
        SensorFuelTConv,
        SensorOilTConv,

        SensorThrottle100kpa,

        SensorAirChargeHeatSoak,

        //Система впрыска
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

        //Система зажигания
        sIgnAngle3d,
        sIgnIdleAngle,
        sIgnCltCorr,
        sIgnChargeTCorr,
        sIgnAccelCorrByRpm,
        sIgnPerCylCorr,
        sIgnPerGearCorr,
        DwellByVolt,
        DwellByRpm,

        //Управление детонацией
        KnockGain,

        //Управление наддувом
        BoostBaseDuty,
        BoostTargetByRpm,
        BoostTargetLimitByTps,
        sBoostBaseDutyPerGearCorr,
        sBoostBaseDutyIatCorr,
        BoostTargetLimitPerGear,
        DbwMaxPosLimitByRpm,
        DbwMinPosLimitByRpm,
        DbwRpmLimit,

        //РХХ
        IdleRpm,

        //Метанол
        sMethanolInjCorr,
        sMethanolAngleCorr,

        //Гибкое топливо
        FlexFuelInjCorr,
        sFlexFuelAngleCorr,

        //УСВВТ
        sVvt1Angle3d,
        sVvt2Angle3d,

        //Выходные сигналы ШИМ
        OutputPwmTable3d,

        //Автомат
        AtShiftPoints3d,
        AtOilTConv,
        AtLinePressureByLoad,
        AtLinePressureByTemp,
        sAtAngleRetardPerGearUp,
        sAtAngleRetardPerGearDown,
        AtPrefillTimePerGearUp,
        AtPrefillTimePerGearDown,
        AtShiftTimePerGearUp,
        AtShiftTimePerGearDown,
        AtAfterShiftTimePerGearUp,
        AtAfterShiftTimePerGearDown,
        AtPrefillLevelPerGearUp,
        AtPrefillLevelPerGearDown,
        AtShiftBySpeedUp,
        AtShiftBySpeedDown,
        ProtectionRpmLimitPerGear
    }
}
