/*
 * Defines the fixed byte layouts and code lists for the v40 Jetronic protocol. It covers request
 * and reply packet structures, two calibration parameter blocks, chip information, and enums for
 * options, errors, modes, presets and table ids. Every structure uses sequential layout with Pack
 * = 1, so marshalling places fields back to back and leaves multi-byte fields at unaligned offsets
 * where declared. Each packet structure starts with a Length byte and a Type byte. Most enums use
 * implicit numbering, so reordering members changes their numeric values.
 */
using System.Runtime.InteropServices;

namespace JetronicProtocol_v40
{
    /// <summary>
    /// Members get values 0 to 7 in declaration order. Because the underlying type is byte, the
    /// ParamStruct field of this type marshals as one byte.
    /// </summary>
    public enum OptionStruct : byte
    {
        LpgModeByExt,
        AfrControl,
        TurboEngine,
        DhInversion,
        LpgModeInjOff,
        LambdaAdaptation,
        FixedFuelPressure,
        FuelPressure4bar
    }

    /// <summary>
    /// Also byte-based, with values 0 to 7; the ParamStruct field Option2 is declared with this
    /// type.
    /// </summary>
    public enum OptionStruct2 : byte
    {
        TpsEnabled,
        ThrottleSwitchInversion,
        IgnitionSignalInversion,
        IgnitionControl,
        CltPullup,
        IatPullup,
        MercedesFilter,
        IatHeatingCompensation
    }

    /// <summary>
    /// Byte-based with values 0 to 4. ___IdleValveHighFreq holds value 3, so removing it would move
    /// CustomMapSensor from 4 to 3.
    /// </summary>
    public enum OptionStruct3 : byte
    {
        NarrowbandSensor,
        ParallelInjection,
        HallSignalInversion,
        ___IdleValveHighFreq,
        CustomMapSensor
    }

    /// <summary>
    /// Структура с параметрами калибровки
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct
    {
        /// <summary>
        /// Packs to 58 bytes: 50 one-byte fields plus the ushorts TPS_0 at offset 5, TPS_100 at 29,
        /// RpmLimit at 36 and InjectorSize at 38. Inserting or reordering any field moves every
        /// later offset.
        /// </summary>
        public byte CylCount;
        /// <summary>
        /// Signed, so the range is -128 to 127, unlike the byte fields around it.
        /// </summary>
        public sbyte InjEndAngle;
        public OptionStruct Option;
        public OptionStruct2 Option2;
        public OptionStruct3 Option3;
        /// <summary>
        /// Multi-byte fields are marshalled in the host's byte order, so on a little-endian host
        /// the low byte of TPS_0 lands at offset 5.
        /// </summary>
        public ushort TPS_0;
        public byte CrankColdEnrich;
        public sbyte CrankInjCorr;
        public byte PhhRpmOn; //Фазированное зажигание, обороты включения
        public byte InjCC;  //Объем камеры сгорания
        public byte IdleDefPosAdd;
        public sbyte AfrControlTemp; //Температура включения управления АФР
        public byte AfterStartEnrich;
        public byte IdleManualPos;
        public byte IdleKp;
        public byte IdleKi;
        public byte IdleKd;
        public byte IdleMinPos0; //Мин позиция РХХ на холодном
        public byte NarrowbandStep;
        public byte IdleMinPos60; //Мин позиция РХХ на горячем
        public byte IdlePickupAddRpm;
        public sbyte InjAdd;
        public byte IdleStartPos;
        public byte IdleStartPosColdAdd;
        public byte IdleAfterStartPosAdd60;
        public byte EngineBrakingReduction;
        public byte PhhRpmOff; //Фазированное зажигание, обороты выключения
        public byte IdlePickupAddPos;
        /// <summary>
        /// Stays unaligned at offset 29 because Pack = 1 forbids padding after IdlePickupAddPos.
        /// </summary>
        public ushort TPS_100;
        public byte EngineDisplacement;    //Объем двигателя
        public byte IdleAfterStartPosAdd0;
        public byte IdleAcCorrRpm;
        public byte __IdleStartPosAdd;
        public byte PhhDelay;
        /// <summary>
        /// RpmLimit and InjectorSize each span 0 to 65535, a range the one-byte fields cannot hold.
        /// </summary>
        public ushort RpmLimit;
        public ushort InjectorSize;
        public sbyte InjMultCorr;
        public byte CltSelect;
        public byte SyncMode;
        public byte MapSelect;
        public byte IdleEngineBrakingReduction;
        public byte IdleMinPosAddHotAir;
        public byte IatSelect;
        public byte BasePreset;
        public byte InjSelect;
        public byte IdleAcCorrInput; //eidcAC, eidcAn, eidcTps
        public byte IdleAcCorrOn;
        public byte IdleAcCorrOff;
        public byte IdleAtCorrInput;
        public byte IdleAtCorrOn;
        public byte IdleAtCorrOff;
        public byte NarrowbandShift;
        public byte NarrowbandRespTimeIdle;
        public byte NarrowbandRespTimeRun;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct2
    {
        /// <summary>
        /// Packs to 43 bytes. MapMul sits at offset 3, the signed MapAdd at 5, and the 15-byte
        /// TTransient fills offsets 28 to 42.
        /// </summary>
        public byte LambdaKp;
        public byte LambdaKi;
        public byte LambdaKd;
        public ushort MapMul;

        public short MapAdd;
        public byte NarrowbandStepIdle;
        public byte IdleValveFrequency;
        /// <summary>
        /// ByValArray with SizeConst = 3 reserves three inline bytes at offsets 9 to 11. A
        /// default-constructed struct leaves this array reference null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] __free;
        public byte Lambda_0v;
        public byte Lambda_5v;

        /// <summary>
        /// Seven more inline bytes at offsets 14 to 20, which puts ZeroAngleCorr at offset 21.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] ___free;
        public sbyte ZeroAngleCorr; //Коррекция 0 угла
        public sbyte OctanCorr;
        public byte DwellTime;
        public byte IdleAngleCorrRpm;
        public byte IdleAngleCorrAccel;
        public byte AngleAccelCorrSmoothing;
        public byte AngleAccelCorrRun;

        /// <summary>
        /// The v40 TTransient is 15 bytes, one more than the v59 struct of the same name, because
        /// of its trailing Async byte.
        /// </summary>
        public TTransient Transient;
    }

    public enum TAdaptCell : byte
    {
        Count,
        Corr
    }

    /// <summary>
    /// Values run from bpManual = 0 to bpMercedes6cyl = 6.
    /// </summary>
    public enum TBasePreset
    {
        bpManual,
        bpAudi5cylKE,
        bpAudi5cylK,
        bpAudi5cylTurboMC,
        bpAudi4cylKE,
        bpMercedes4cyl,
        bpMercedes6cyl
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCommonPacket
    {
        /// <summary>
        /// Four bytes: the Length and Type header followed by two generic argument bytes.
        /// </summary>
        public byte Length;
        public byte Type;
        public byte Arg1;
        public byte Arg2;
    }

    /// <summary>
    /// Byte-based values from MapFail = 0 to LambdaFail = 6.
    /// </summary>
    public enum TErrors : byte
    {
        MapFail,
        WDTReset,
        OscilFail,
        IatFail,
        CltFail,
        GasTFail,
        LambdaFail
    }

    /// <summary>
    /// Ignition = 0, Injection = 1, GasInj = 2. TChipId.Features uses this type and therefore
    /// marshals as one byte.
    /// </summary>
    public enum TFeatures : byte
    {
        Ignition,
        Injection,
        GasInj
    }

    public enum TFlagCutOff : byte
    {
        Rpm,
        Lpg,
        Lambda,
        Idle,
        StopEngine
    }

    public enum TIOState : byte
    {
        ExtSw,
        IdleSw,
        FullSw,
        AnSw,
        AcSw
    }

    public enum TIdleExtCorrInput
    {
        eciOff,
        eciExt,
        eciAc,
        eciAn,
        eciTps
    }

    /// <summary>
    /// Byte-based values from Table = 0 to PhaseLock = 5.
    /// </summary>
    public enum TInfoFlag : byte
    {
        Table,
        LimitRPM,
        Accel,
        LambdaHeating,
        AfterStartEnrich,
        PhaseLock
    }

    public enum TInfoFlag2 : byte
    {
        /// <summary>
        /// Single member with value 0, so any nonzero value has no name and ToString prints it as a
        /// number.
        /// </summary>
        __free
    }

    /// <summary>
    /// injpCount ends as 8, equal to the number of presets before it.
    /// </summary>
    public enum TInjPreset
    {
        injpManual,
        injpSiemens20734,
        injpBosch107,
        injpBosch036,
        injpBosch017,
        injpZMZ6354,
        injpBosch502,
        injpBosch038,
        injpCount
    }
    /// <summary>
    /// Информация о чипе и плате
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TChipId
    {
        /// <summary>
        /// Packs to 16 bytes: three version bytes, a 4-byte Timestamp at offset 3, eight hardware
        /// bytes at offsets 7 to 14, and Checksum at offset 15.
        /// </summary>
        public byte ProductId;
        public byte BootVersion;
        public byte HardwareVersion;

        /// <summary>
        /// Unaligned at offset 3. Under default packing one padding byte would push it to offset 4
        /// and shift every later field.
        /// </summary>
        public uint Timestamp;

        public byte IgnOutputs;
        public byte IgnDrivers;
        public byte InjOutputs;
        public byte InjDrivers;
        public byte Options1;
        public TFeatures Features;
        public byte MapSensor;
        public byte Options2;

        public byte Checksum;
    }

    public enum TPacketType
    {
        /// <summary>
        /// Each REQ_/RES_ pair with matching suffixes differs by one, for example REQ_READ_TABLE
        /// 0x30 and RES_READ_TABLE 0x31. REQ_BOOT 0xFE has no reply partner, and RES_ERROR is 0xFF.
        /// Every value fits in the byte-sized Type fields.
        /// </summary>
        REQ_INFO,
        RES_INFO,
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

        /// <summary>
        /// Explicit values make declaration order irrelevant, so these adaptation codes lie
        /// numerically between the table codes and the 0x90 group.
        /// </summary>
        REQ_READ_ADAPTATION = 0x52,
        RES_READ_ADAPTATION = 0x53,
        REQ_WRITE_ADAPTATION = 0x54,
        RES_WRITE_ADAPTATION = 0x55,
        /// <summary>
        /// These four reuse 0x90 to 0x93, the same numbers as REQ_READ_INFO through RES_WRITE_INFO.
        /// As a result a switch cannot list both names as separate cases, and ToString of 0x90 may
        /// return either name.
        /// </summary>
        REQ_READ_DESC = 0x90,
        RES_READ_DESC = 0x91,
        REQ_WRITE_DESC = 0x92,
        RES_WRITE_DESC = 0x93,

        REQ_WRITE_PIN = 0x94,
        RES_WRITE_PIN = 0x95,
        REQ_TEST_MODE = 0xA0,
        RES_TEST_MODE = 0xA1,
        REQ_VERSION = 0xF0,
        RES_VERSION = 0xF1,
        REQ_READ_REG = 0xF4,
        RES_READ_REG = 0xF5,
        REQ_WRITE_REG = 0xF6,
        RES_WRITE_REG = 0xF7,
        REQ_BOOT = 0xFE,
        RES_ERROR = 0xFF
    }

    /// <summary>
    /// Код запрашиваемой калибровки
    /// </summary>
    public enum TParamId
    {
        /// <summary>
        /// prmParamCount is 2, the number of parameter blocks listed before it.
        /// </summary>
        prmParam1,
        prmParam2,

        prmParamCount
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqBootloader
    {
        /// <summary>
        /// Six bytes: the header followed by a 4-byte Timestamp at offset 2.
        /// </summary>
        public byte Length;
        public byte Type;
        public uint Timestamp;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqInfo
    {
        public byte Length;
        public byte Type;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadAdaptation
    {
        public byte Length;
        public byte Type;
        public byte TableNum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadDesc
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
    public struct TReqReadReg
    {
        public byte Length;
        public byte Type;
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
        /// <summary>
        /// Four bytes: the header, TestMode at offset 2 and TestArgument at offset 3.
        /// </summary>
        public byte Length;
        public byte Type;
        public byte TestMode;
        public byte TestArgument;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteAdaptation
    {
        public byte Length;
        public byte Type;
        public byte TableNum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteDesc
    {
        /// <summary>
        /// 66 bytes: two header bytes plus a 64-byte inline Name.
        /// </summary>
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Name;
    }

    /// <summary>
    /// Запись калибровки
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteParam
    {
        /// <summary>
        /// 99 bytes: three header bytes and a 96-byte Data area, which is larger than both
        /// ParamStruct (58 bytes) and ParamStruct2 (43 bytes).
        /// </summary>
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWritePin
    {
        /// <summary>
        /// Six bytes, with a 4-byte inline Pin at offsets 2 to 5.
        /// </summary>
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Pin;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteReg
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }

    /// <summary>
    /// Запись таблицы
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteTable
    {
        /// <summary>
        /// 67 bytes: the header, BlockId at offset 2, then 64 data bytes from offset 3.
        /// </summary>
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadAdaptation
    {
        public byte Length;
        public byte Type;
        public byte TableNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadDesc
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Name;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadParam
    {
        /// <summary>
        /// Same 99-byte shape as TReqWriteParam, with a 96-byte Data area after ParamId.
        /// </summary>
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadReg
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadTable
    {
        /// <summary>
        /// Same 67-byte shape as TReqWriteTable.
        /// </summary>
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadVersion
    {
        /// <summary>
        /// 30 bytes: the header, a 12-byte Version array at offsets 2 to 13, then the 16-byte
        /// TChipId from offset 14.
        /// </summary>
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Version;
        public TChipId ChipId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteAdaptation
    {
        /// <summary>
        /// This reply and the TResWrite* replies below carry only the two header bytes, plus one id
        /// byte for adaptation, param and table, so each is two or three bytes long.
        /// </summary>
        public byte Length;
        public byte Type;
        public byte TableNum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteDesc
    {
        public byte Length;
        public byte Type;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWritePin
    {
        public byte Length;
        public byte Type;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteReg
    {
        public byte Length;
        public byte Type;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
    }

    public enum TSelectCal
    {
        scCalibration1,
        scCalibration2,
        scSwitchByExt
    }

    public enum TSelectClt
    {
        /// <summary>
        /// cltSelectCount ends as 6, the number of converter choices before it.
        /// </summary>
        cltManual,
        cltLiscar,
        cltInventV1,
        cltJetronic,
        cltMotronic,
        cltMC1,
        cltSelectCount
    }

    public enum TSelectIat
    {
        /// <summary>
        /// iatSelectCount ends as 5, the number of choices before it.
        /// </summary>
        iatManual,
        iatLiscarVaz,
        iatInventVaz,
        iatInvent,
        iatMC1,
        iatSelectCount
    }

    public enum TSyncMode
    {
        sm_ImpDH_NoSync,
        sm_ImpDH_SyncVane,
        sm_ImpDH_SyncAN,
        sm_ImpAN_SyncDH,
        sm_ImpAN_NoSync
    }

    /// <summary>
    /// Shares its name with the v59 TTestMode but uses different numbers: tmIdleRpm is 7 here and
    /// 10 there, and tmAnalyzer is 1 here and 6 there.
    /// </summary>
    public enum TTestMode
    {
        tmOff,
        tmAnalyzer,
        tmInjector,
        tmInfoGen,
        tmFactoryInjTest,
        tmFactoryInjRun,
        tmFixedAngle,
        tmIdleRpm,
        tmDistributorCalibration
    }

    /// <summary>
    /// 15 bytes: two 6-byte TTransientPart blocks, then Deadband, MapSlope and Async at offsets 12,
    /// 13 and 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransient
    {
        public TTransientPart Fast;
        public TTransientPart Slow;
        public byte Deadband;
        public byte MapSlope;
        public byte Async;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransientItem
    {
        /// <summary>
        /// Three bytes. A TTransientPart holds two of these, Enrich at offset 0 and Enlean at
        /// offset 3.
        /// </summary>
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

    public enum TWorkMode
    {
        wmStop,
        wmStart,
        wmIdle,
        wmWork,
        wmTest
    }

    /// <summary>
    /// 25 ids numbered 0 to 24 by position, ending with IdleRpm = 24. The same name can map to
    /// different numbers in the v59 enum: InjVe3d is 12 here and 11 there.
    /// </summary>
    public enum eTableId : int
    {
        //Глобальные таблицы
        GridRpm8IdleAngle = 0, //только 8 значенией
        GridRpm16,
        sDefaultAirTCorr,
        DefaultCltConv,
        DefaultIatConv,
        DefaultInjLag,
        DefaultInjFlow,

        //вспомогательные таблицы
        SensorCltConv,
        SensorIatConv,
        SensorAirChargeHeatSoak,
        SensorAfsEmulator,
        SensorThrottle100kpa,

        //Система впрыска
        InjVe3d,
        InjLambdaMult3d,
        InjLag,
        InjTransientByRpm,
        InjCltCorr,

        //Система зажигания
        IgnAngle3d1,
        IgnAngle3d2,
        sIgnIdleAngle,
        sIgnCltCorr,
        sIgnChargeTCorr,
        DwellByVolt,
        DwellByRpm,

        //РХХ
        IdleRpm
    }
}
