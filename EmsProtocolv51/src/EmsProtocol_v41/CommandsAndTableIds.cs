/*
 * Declares the fixed byte layouts of the parameter, table, info, lock, DBW and version packets,
 * along with enums for runlevels, test modes, trigger functions and table ids, and small settings
 * structs. Each packet struct starts with a Length byte and a Type byte. Most then carry an id
 * byte, and some add a fixed-length payload. Sequential layout with Pack = 1 adds no padding, so a
 * struct's marshalled size is just the sum of its fields. Enum members here have no explicit
 * values, so each number comes from the member's position alone.
 */
using System;
using System.Runtime.InteropServices;
using EmsProtocol_v42;

namespace EmsProtocol_v41
{
    /// <summary>
    /// Marshals to 1 + 1 + 1 + 96 = 99 bytes. When it is marshalled to native memory, Data must
    /// hold exactly 96 elements, or the marshaller throws ArgumentException because the embedded
    /// array length does not match the declared layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    /// <summary>
    /// The table payload is 64 bytes rather than 96, so this request is 3 + 64 = 67 bytes and the
    /// table read response below has the same size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    };

    /// <summary>
    /// Same 99-byte shape as the param write request: a 3-byte header followed by a 96-element Data
    /// array that must be exactly that long when marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    /// <summary>
    /// Only three bytes, with no payload. The lock state travels in the single LockStatus byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadLock
    {
        public byte Length;
        public byte Type;
        public byte LockStatus;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    };

    /// <summary>
    /// Made of a 2-byte header, a 12-byte Version array and the 16-byte TChipId, which gives 30
    /// bytes with no id byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadVersion
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Version;
        /// <summary>
        /// This struct sits in namespace EmsProtocol_v41, so TChipId resolves to the TChipId
        /// declared in that same namespace. C# looks there before it looks at types brought in by
        /// the file-level using directive.
        /// </summary>
        public TChipId ChipId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    /// <summary>
    /// Write responses carry no payload: each is 3 bytes, with a header and one id byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteLock
    {
        public byte Length;
        public byte Type;
        public byte DescId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
    };

    /// <summary>
    /// No values are set explicitly, so RL_INIT through RL_MAIN are 0 through 4. Reordering the
    /// members would change the number each state stands for.
    /// </summary>
    public enum TRunlevel
    {
        RL_INIT,
        RL_STOP,
        RL_PUSK,
        RL_IDLE,
        RL_MAIN
    };

    /// <summary>
    /// Numbers run from 0 (tmOff) to 10 (tmIdleRpm) by position. Inserting a member shifts every
    /// later value up by one.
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
    };

    /// <summary>
    /// Holds two 6-byte parts followed by two bytes, for 14 bytes in all. The nested structs are
    /// stored inline, so Fast takes bytes 0 to 5 and Slow takes bytes 6 to 11.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransient
    {
        public TTransientPart Fast;
        public TTransientPart Slow;
        public byte Deadband;
        public byte MapSlope;
    };

    /// <summary>
    /// Three bytes, so one enrich item plus one enlean item makes each 6-byte TTransientPart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransientItem
    {
        public byte Duration;
        public byte Level;
        public byte TempCorr;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransientPart
    {
        public TTransientItem Enrich;
        public TTransientItem Enlean;
    };

    /// <summary>
    /// tfCount is 9, one past tfSpeed22, which makes it the number of members that come before it.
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
        tfCount
    };

    /// <summary>
    /// Kept as a separate enum so that 64 stays outside the 0 to 8 range counted by tfCount above.
    /// </summary>
    public enum TTriggerFunctionListFlexFuel
    {
        tfFlexFuel = 64
    };

    /// <summary>
    /// tiReserved2 takes slot 6, which makes tiCount 7, the length of ParamStruct2.TriggerFunc.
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
    };

    /// <summary>
    /// Seven bytes long. AngleAdj is the one signed field, with a range of -128 to 127, while the
    /// others run from 0 to 255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TVvtChannelSettings
    {
        public byte Kp;
        public byte Ki;
        public byte Kd;
        public sbyte AngleAdj;
        public byte DetectionWindow;
        public byte VeCorrLevel;
        public byte AngleCorrLevel;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TVvtSettings
    {
        public sbyte EnableTemp;
        public byte EnableDelay;
    };

    /// <summary>
    /// Each id equals its position counted from zero. For example, InjVe3d is 11 because eleven
    /// members come before it, and EgrPos3d is 53. Inserting or removing a member renumbers every
    /// id after it.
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
        BoostTargetLimitPerGear,
        BoostBaseDuty3d,
        DbwMaxPosLimitByRpm,
        DbwMinPosLimitByRpm,
        DbwRpmLimit,
        DbwBoostLimit3d,
        IdleRpm,
        sMethanolInjCorr,
        sMethanolAngleCorr,
        OutputPwmTable3d,
        AtShiftPoints3d,
        AtOilTConv,
        AtLinePressureByLoad,
        AtLinePressureByTemp,
        ProtectionRpmLimitPerGear,
        EgrPos3d
    };
}
