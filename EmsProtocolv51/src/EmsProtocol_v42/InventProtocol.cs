/*
 * Defines the numeric vocabulary and byte-exact packet structs for talking to an engine
 * controller: enums for packet types, modes, ids and indices, and request/response structs for
 * each packet kind. Every struct uses sequential layout with Pack = 1, so fields sit back to back
 * with no padding and the marshalled image follows field order exactly. Each request and response
 * starts with a Length byte and a Type byte, and every TPacketType value lies within 0 to 255, so
 * it fits that one-byte Type field. Fixed-size ByValArray payloads set each packet's size, and the
 * shared enums and sub-structs are embedded by the parameter structs in EmsProtocol_v43.
 */
using System;
using System.Runtime.InteropServices;

namespace EmsProtocol_v42
{
    /// <summary>
    /// Members take default values in declaration order, so mcmSpeedDensity is 0 and mcmMixed is 3;
    /// reordering them changes their numbers.
    /// </summary>
    public enum TMainCalcMode : int
    {
        mcmSpeedDensity, mcmAlphaN, mcmAfs, mcmMixed
    }

    public enum TOptionGas : byte
    {
        KnockThrottleRetard, Boost3dMap
    }

    /// <summary>
    /// oid1_Count equals the number of members before it, 6, which is the same length as the
    /// OutputSettings array of TOutputSettings in ParamStruct3.
    /// </summary>
    public enum TOutputIndex1 : int
    {
        oid1_A, oid1_B, oid1_C, oid1_D, oid1_L1, oid1_L2, oid1_Count
    }

    /// <summary>
    /// oid2_Count is likewise 6, the same length as the OutputSettings2 array in ParamStruct5.
    /// </summary>
    public enum TOutputIndex2 : int
    {
        oid2_H1, oid2_H2, oid2_X1, oid2_X2, oid2_X3, oid2_X4, oid2_Count
    }

    public enum TOutputLogic : int
    {
        olOff, olAnd, olOr, olXor, olIdleCorr
    }

    /// <summary>
    /// Numbering starts at 128, so each later member is 128 plus its position: omKnock is 130,
    /// omShiftLight 143 and omLastItem 149, all below 256 and so representable in one byte.
    /// </summary>
    public enum TOutputMode : int
    {
        omFuelPump = 128, omNitroMethanol, omKnock, omAirConditioner, omFan, omMainRelay, omStarterBlock, omAutoStart, omShowCE, omGasValve, omGasLed, omRail1, omRail2, omTcs, omButton, omShiftLight, omATS1, omATS2, omATS3, omATS4, omATConvLock, omLastItem
    }

    /// <summary>
    /// ByValArray marshals exactly 96 bytes inline, so give the managed Text array 96 elements
    /// before marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOutputNames
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (96))]
        public byte[] Text;
    }

    /// <summary>
    /// Members run 0 to 4; a field of this byte-backed type stores the whole byte, so it can hold
    /// values that have no member name.
    /// </summary>
    public enum TOutputOptions : byte
    {
        __free, MaxPower, InvertOutput, StartedEngineOnly, _reserved
    }

    /// <summary>
    /// Each entry is 14 bytes: four single bytes at offsets 0 to 3, the four signed Int16
    /// thresholds at 4 to 11, then OnDelay at 12 and OffDelay at 13; six entries take 84 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOutputSettings
    {
        public byte Mode;
        public byte Mode2;
        public TOutputOptions Options;
        public byte Logic;
        /// <summary>
        /// Int16 is signed, range -32768 to 32767, and with Pack = 1 it sits unaligned; the
        /// marshaller writes it in the host's byte order.
        /// </summary>
        public Int16 On;
        public Int16 Off;
        public Int16 On2;
        public Int16 Off2;
        public byte OnDelay;
        public byte OffDelay;
    }

    public enum TOutputState : UInt16
    {
        stpSTEP1, stpSTEP2, stpSTEP3, stpSTEP4, stpL1, stpL2, stpH1, stpH2,
        genX1, genX2, genX3, genX4
    }

    /// <summary>
    /// Every value is explicit, so adding a member renumbers nothing. Most requests pair with a
    /// response one higher, such as REQ_READ_PARAM 16 and RES_READ_PARAM 17; REQ_BOOT,
    /// REQ_FWD_PACKET and REQ_SET_LOGGER_CLOCK have no response member, and RES_ERROR takes 255,
    /// the top of the byte range.
    /// </summary>
    public enum TPacketType : int
    {
        REQ_INFO = 0, RES_INFO = 1, REQ_READ_PARAM = 16, RES_READ_PARAM = 17, REQ_WRITE_PARAM = 32, RES_WRITE_PARAM = 33, REQ_READ_TABLE = 48, RES_READ_TABLE = 49, REQ_WRITE_TABLE = 64, RES_WRITE_TABLE = 65,
        REQ_READ_INFO = 144, RES_READ_INFO = 145, REQ_WRITE_INFO = 146, RES_WRITE_INFO = 147, REQ_READ_LOCK = 148, RES_READ_LOCK = 149, REQ_WRITE_LOCK = 150, RES_WRITE_LOCK = 151,
        REQ_TEST_MODE = 160, RES_TEST_MODE = 161,
        REQ_READ_DBW = 176, RES_READ_DBW = 177, REQ_WRITE_DBW = 178, RES_WRITE_DBW = 179,
        REQ_VERSION = 240, RES_VERSION = 241, REQ_BOOT = 254, RES_ERROR = 255,
        REQ_FWD_PACKET = 192,
        REQ_SET_LOGGER_CLOCK = 174
    }

    /// <summary>
    /// prmParamCount is 10, the count of the members listed before it.
    /// </summary>
    public enum TParamId : int
    {
        prmParam1, prmParam2, prmParam3, prmParam4, prmParam5, prmParam6, prmParam7, prmParam8,
        prmParamD1, prmParamD2,
        prmParamCount
    }

    public enum TProgPwmFlags : byte
    {
        OffA, OffB, RunningEngine
    }

    /// <summary>
    /// Each entry is 8 bytes: Param at 0, Flag at 1, the signed ValueA and ValueB at 2 and 4, DutyA
    /// at 6 and DutyB at 7; an array of four takes 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TProgPwmOptions
    {
        public byte Param;
        public TProgPwmFlags Flag;
        public Int16 ValueA;
        public Int16 ValueB;
        public byte DutyA;
        public byte DutyB;
    }

    public enum TPwmOptions : byte
    {
        InvertOutput, _reserved
    }

    public enum TPwmOutputMode : int
    {
        /// <summary>
        /// Default numbering runs from pwmOff at 0 to pwmRpm at 20.
        /// </summary>
        pwmOff, pwmIdle, pwmBoost, pwmTable3d, pwmVvt1, pwmVvt2, pwmVvt1b, pwmVvt2b, pwmAbsorber, pwmManual,
        pwmProg1, pwmProg2, pwmProg3, pwmProg4, pwmProg1x2, pwmProg3x4, pwmProgMax12, pwmProgMax34,
        pwmATLinePressure, pwmSpeed, pwmRpm
    }

    /// <summary>
    /// Each entry is 3 bytes, so the six entries in ParamStruct2 take 18.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPwmSettings
    {
        public byte Period;
        public byte Mode;
        public TPwmOptions Options;
    }

    /// <summary>
    /// pwmSettingsCount is 6, the same length as the PwmSettings array in ParamStruct2.
    /// </summary>
    public enum TPwmSettingsId : int
    {
        pwms1, pwms2, pwms3, pwms4, pwms5, pwms6, pwmSettingsCount
    }

    public enum TRailSwitchMode : int
    {
        rswOff, rswLpgAuto, rswByOutputSettings, rswWithCalibrations
    }

    /// <summary>
    /// Six bytes: Length, Type, then the 4-byte uint Timestamp at offset 2 with no padding, written
    /// in the host's byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqBootloader
    {
        public byte Length;
        public byte Type;
        public uint Timestamp;
    }

    /// <summary>
    /// 82 bytes in all: the two header bytes followed by an 80-byte FwdPacket block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqFwdPacket
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (80))]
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
    /// 13 bytes: the header, InfoId at offset 2 and a 10-byte Data block at 3 to 12, smaller than
    /// the 96-byte blocks of the info write and read-response structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (10))]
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

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (96))]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (96))]
        public byte[] Data;
    }

    /// <summary>
    /// 34 bytes: Password1 fills offsets 2 to 17 and Password2 fills 18 to 33.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteLock
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (16))]
        public byte[] Password1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (16))]
        public byte[] Password2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (96))]
        public byte[] Data;
    }

    /// <summary>
    /// Table payloads are 64 bytes, so this struct is 67 bytes, against 99 for the parameter, info
    /// and DBW structs whose Data blocks are 96.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (64))]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (96))]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (96))]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadLock
    {
        public byte Length;
        public byte Type;
        public byte LockStatus;
    }

    /// <summary>
    /// Same 99-byte shape as TReqWriteParam: header, ParamId at offset 2 and Data at 3 to 98.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (96))]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (64))]
        public byte[] Data;
    }

    /// <summary>
    /// Version fills offsets 2 to 13, and ChipId starts at 14; its size comes from TChipId.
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
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (96))]
        public byte[] Data;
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

    public enum TRunlevel : int
    {
        RL_INIT, RL_STOP, RL_PUSK, RL_IDLE, RL_MAIN
    }

    public enum TTestMode : int
    {
        tmOff, tmStartAngle, tmForcedAngle, tmSpark, tmAutoOscillations, tmSparkDryer, tmAnalyzer, tmInjector, tmTach, tmInjPwm, tmIdleRpm
    }

    /// <summary>
    /// 14 bytes: Fast at 0 to 5, Slow at 6 to 11, Deadband at 12 and MapSlope at 13, each part
    /// holding Enrich then Enlean as 3-byte items.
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

    public enum TTriggerFunctionList : int
    {
        /// <summary>
        /// tfCount is 10, the count of members before it.
        /// </summary>
        tfOff, tfVvt1, tfVvt2, tfVvt1b, tfVvt2b, tfSpeed11, tfSpeed12, tfSpeed21, tfSpeed22, tfFlexFuel,
        tfCount
    }

    public enum TTriggerInputNames : int
    {
        /// <summary>
        /// tiCount is 7, the same length as the TriggerFunc array in ParamStruct2.
        /// </summary>
        tiDno, tiDh1, tiDh2, tiDh3, tiDh4, tiDh5, tiReserved2, tiCount
    }

    /// <summary>
    /// Eight bytes; AngleAdj is the only signed field, range -128 to 127, while the others span 0
    /// to 255.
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
    /// Two bytes; EnableTemp is signed, so it holds values below zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TVvtSettings
    {
        public sbyte EnableTemp;
        public byte EnableDelay;
    }

    /// <summary>
    /// Ids are implicit ordinals from 0 in listing order, so GridRpm8IdleAngle is 0,
    /// sDefaultAirTCorr 4, SensorCltConv 5 and InjVe3d 11; inserting or moving a member renumbers
    /// every member after it.
    /// </summary>
    public enum eTableId : int
    {
        // Rpm grids
        GridRpm8IdleAngle,
        GridRpm16,
        GridRpm12,
        GridRpmBoost,
        // Sensor corrections
        sDefaultAirTCorr,
        // Sensor conversion tables
        SensorCltConv, SensorIatConv, SensorFuelTConv, SensorOilTConv,
        SensorThrottle100kpa, SensorAirChargeHeatSoak,
        // Injection tables
        InjVe3d, InjLambdaMult3d, sInjAngle3d, InjLag, InjTransientByRpm, InjFlowCorr, InjCltCorr,
        sInjPerCylCorr, sInjFuelTCorr, sInjFuelPCorr, sInjFuelPLagCorr, InjPreliminary,
        // Ignition tables
        sIgnAngle3d, sIgnIdleAngle, sIgnCltCorr, sIgnChargeTCorr, sIgnAccelCorrByRpm,
        sIgnPerCylCorr, sIgnPerGearCorr, sIgnStartAngle, DwellByVolt, DwellByRpm,
        KnockGain,
        // Boost tables
        BoostBaseDuty, BoostTargetByRpm, BoostTargetLimitByTps,
        sBoostBaseDutyPerGearCorr, sBoostBaseDutyIatCorr, BoostTargetLimitPerGear, BoostBaseDuty3d,
        // DBW tables
        DbwMaxPosLimitByRpm, DbwMinPosLimitByRpm, DbwRpmLimit, DbwBoostLimit3d,
        // Idle tables
        IdleRpm,
        // Methanol tables
        sMethanolInjCorr, sMethanolAngleCorr,
        // Flex-fuel tables
        FlexFuelInjCorr, sFlexFuelAngleCorr,
        // Other tables 
        OutputPwmTable3d, AtShiftPoints3d, AtOilTConv,
        AtLinePressureByLoad, AtLinePressureByTemp,
        ProtectionRpmLimitPerGear, EgrPos3d,
    }
}
