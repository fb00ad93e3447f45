/*
 * Enumerations and fixed-layout structures for the TReq and TRes messages and for parameter
 * sub-blocks, arranged so that each struct marshals to an exact byte image. Every TReq and TRes
 * struct starts with a Length byte and then a Type byte. After that comes an operation id and,
 * where data is carried, a fixed-size byte array. Pack = 1 removes alignment padding, so a
 * struct's marshalled size is the plain sum of its fields. The transient and VVT structs are small
 * building blocks that are meant to be nested inline inside larger parameter structures.
 */
using System;
using System.Runtime.InteropServices;

namespace EmsProtocol_v53
{
    #region enums
    
    /// <summary>
    /// Values run implicitly from pwmOff = 0 to pwmProg1Plus3d = 21. Inserting or reordering a
    /// member renumbers every later one.
    /// </summary>
    public enum TPwmOutputMode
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

    public enum TPwmSettingsId
    {
        pwms1,
        pwms2,
        pwms3,
        pwms4,
        pwms5,
        pwms6,
        /// <summary>
        /// pwmSettingsCount evaluates to 6, the number of members before it. That matches the six
        /// TPwmSettings entries that ParamStruct2.PwmSettings reserves.
        /// </summary>
        pwmSettingsCount
    }

    public enum TRailSwitchMode
    {
        rswOff,
        rswLpgAuto,
        rswByOutputSettings,
        rswWithCalibrations
    }

    /// <summary>
    /// RL_INIT is pinned to 0, and the remaining levels follow implicitly as 1 through 4.
    /// </summary>
    public enum TRunlevel
    {
        RL_INIT = 0,
        RL_STOP,
        RL_PUSK,
        RL_IDLE,
        RL_MAIN
    }

    /// <summary>
    /// tmOff is 0 and tmIdleRpm is 9. Every value fits the byte-wide TReqTestMode.TestMode field
    /// only after an explicit cast, because the enum's underlying type is int.
    /// </summary>
    public enum TTestMode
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
        /// <summary>
        /// tfCount evaluates to 10, the number of function entries before it.
        /// </summary>
        tfCount
    }

    public enum TTriggerInputNames
    {
        tiDno,
        tiDh1,
        tiDh2,
        tiDh3,
        tiDh4,
        tiDh5,
        tiReserved2,
        /// <summary>
        /// tiCount evaluates to 7, which equals the seven-entry TriggerFunc array in ParamStruct2.
        /// </summary>
        tiCount
    }

    /// <summary>
    /// There are 54 members, numbered implicitly from 0 (GridRpm8IdleAngle) to 53
    /// (ProtectionRpmLimitPerGear). Declaration order alone fixes each value.
    /// </summary>
    public enum eTableId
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

    #endregion
    
    #region structs

    /// <summary>
    /// The fields are written in declaration order with no padding. The nested TPwmOptions is
    /// embedded inline, so the size is 2 bytes plus the size of TPwmOptions.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPwmSettings
    {
        public byte Period;
        public byte Mode;
        public TPwmOptions Options;
    }

    /// <summary>
    /// With Pack = 1, Timestamp starts at offset 2 and the struct is 6 bytes. Default packing would
    /// insert two padding bytes before the uint and make it 8. The marshaller copies Timestamp in
    /// host byte order.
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
        /// ByValArray embeds exactly 80 bytes inline after the 2-byte header, so the marshalled
        /// struct is 82 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]public byte[] FwdPacket; // 80

    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        /// <summary>
        /// The inline array is only 10 bytes here, so this request is 13 bytes. The Info responses
        /// carry 96 bytes instead.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]public byte[] Data; // 10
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

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        /// <summary>
        /// The 96-byte inline payload follows a 3-byte header, giving 99 bytes. TReqReadInfo is the
        /// exception; all the other Dbw, Info and Param structs with a Data field share this same
        /// 96-byte size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]public byte[] Data; // 16*6
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]public byte[] Data; // 16*6
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteLock
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// The two 16-byte blocks sit back to back at offsets 2 and 18, making the struct 34 bytes
        /// in total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]public byte[] Password1; // 16
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]public byte[] Password2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]public byte[] Data; // 16*6
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        /// <summary>
        /// 64 bytes of block data follow the 3-byte header, for 67 bytes in all. TResReadTable has
        /// the identical layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]public byte[] Data; // 16*4
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]public byte[] Data; // 16*6
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]public byte[] Data; // 16*6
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
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]public byte[] Data; // 16*6
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]public byte[] Data; // 16*4
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadVersion
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// Version occupies offsets 2 through 13, so ChipId begins at offset 14.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]public byte[] Version;
        public TChipId ChipId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]public byte[] Data; // 16*6
    }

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
    /// Fast and Slow each nest two 3-byte TTransientItem values, which makes 6 bytes each. With
    /// Deadband and MapSlope the struct is 6 + 6 + 1 + 1 = 14 bytes.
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
    /// The struct has eight one-byte fields, so each VVT channel is exactly 8 bytes. AngleAdj is
    /// the only signed field, ranging from -128 to 127.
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

    /// <summary>
    /// The struct is 2 bytes. EnableTemp is signed so it can hold values below zero, and
    /// EnableDelay is unsigned.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TVvtSettings
    {
        public sbyte EnableTemp;
        public byte EnableDelay;
    }

    #endregion
}
