/*
 * Declares the fixed numeric codes and the byte-exact binary layouts of an engine controller's
 * serial protocol and its settings blocks. Each struct uses sequential layout with Pack = 1, so
 * marshalled fields sit back to back with no padding, and each size below is the sum of its
 * fields. Every packet struct starts with a Length byte and a Type byte, which a TPacketType value
 * fills. Fixed-size ByValArray fields must hold exactly SizeConst elements when a struct is
 * marshalled out, or the marshaller throws ArgumentException. Nested structs are stored inline, so
 * resizing one moves every later field of the struct that embeds it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace EmsProtocol_v52
{
    // enums
    public enum TRunlevel
    {
        RL_INIT = 0,
        RL_STOP = 1,
        RL_PUSK = 2,
        RL_IDLE = 3,
        RL_MAIN = 4,
    };

    /// <summary>
    /// ifCount (22) is one past the last real value. This makes it usable as the length of an array
    /// with one slot per function. __ifFree keeps 20 taken, so ifRollLaunch stays at 21.
    /// </summary>
    public enum TInputFunc
    {
        ifOff = 0,
        ifTable12 = 1,
        ifAutoStart = 2, // Autostart request
        ifACSwitch = 3, // AC switch
        ifTractionOff = 4, // TCS off
        ifDispSwitch = 5, // Display 2 pages
        ifLaunch = 6, // Launch controll
        ifAngleRetard = 7, // Retard ignition angle on stright/brake pedal
        ifTpsIdleSwitch = 8, // Contact from TPS free state
        ifClutch = 9, // Clutch pedal for ignition cut-off and so on
        ifAntiLag = 10, // AntiLag mode switch
        ifATSwitch = 11, // Sport mode switch
        ifMarker = 12, // Marker button
        ifMethanol = 13, // Add methanol 
        ifATSelectorR = 14,
        ifATSelectorD = 15,
        ifATSelector3 = 16,
        ifATSelector2 = 17,
        ifATSelector1 = 18,
        ifATSportMode = 19,
        __ifFree = 20,
        ifRollLaunch = 21,
        ifCount = 22
    };

    public enum TEcuCommonValues
    {
        cvOff = 0,
        cvRpm = 1,
        cvTps = 2,
        cvSpeed = 3,
        cvKpa = 4,
        cvClt = 5,
        cvIat = 6,
        cvEgt = 7,
        cvOilT = 8,
        cvAirflow = 9,
        /// <summary>
        /// The analog entries run 10 through 19, so each equals the matching TAnalogInputNames
        /// value plus 10. For example, aiAn3 (2) plus 10 gives cvAn3 (12).
        /// </summary>
        cvAn1 = 10,
        cvAn2 = 11,
        cvAn3 = 12,
        cvAn4 = 13,
        cvAn5 = 14,
        cvAn6 = 15,
        cvAn7 = 16,
        cvAn8 = 17,
        cvAn9 = 18,
        cvAn10 = 19,
        cvVoltage = 20,
        cvFuelLevel = 21,
        cvFuelP= 22,
        cvFuelT = 23,
        cvBackP = 24,
        ecuCommonValuesCount = 25
    };

    /// <summary>
    /// Despite the enum's name, its values are the consecutive numbers 0 to 5, not bit masks. They
    /// equal tiDno through tiDh5 in TTriggerInputNames one for one.
    /// </summary>
    public enum TDigitalInputInversionMask: byte
    {
        Dno = 0, Dh1 = 1, Dh2 = 2, Dh3 = 3, Dh4 = 4, Dh5 = 5
    };
    
    public enum TOutputMode
    {
        /// <summary>
        /// The numbering starts at 128, so every mode fits in one byte (128 to 149), as in the
        /// Mode2 byte of TOutputSettings. omLastItem (149) is one past omATConvLock (148).
        /// </summary>
        omFuelPump = 128,
        omNitroMethanol = 129,
        omKnock = 130,
        omAirConditioner = 131,
        omFan = 132,
        omMainRelay = 133,
        omStarterBlock = 134,
        omAutoStart = 135,
        omShowCE = 136,
        omGasValve = 137,
        omGasLed = 138,
        omRail1 = 139,
        omRail2 = 140,
        omTcs = 141,
        omButton = 142,
        omShiftLight = 143,
        // (AT) Transmission 
        omATS1 = 144,
        omATS2 = 145,
        omATS3 = 146,
        omATS4 = 147,
        omATConvLock = 148,
        omLastItem = 149
    };

    public enum TOutputOptions : byte
    {
        /// <summary>
        /// The values are consecutive, not powers of two, so they cannot be combined as masks. For
        /// example, MaxPower | InvertOutput gives 3, which is StartedEngineOnly.
        /// </summary>
        __free = 0,
        MaxPower = 1,
        InvertOutput = 2,
        StartedEngineOnly = 3,
        _reserved = 4
    };

    public enum TOutputLogic
    {
        olOff = 0,
        olAnd = 1,
        olOr = 2,
        olXor = 3,
        olIdleCorr = 4
    };

    public enum TPwmOutputMode
    {
        pwmOff = 0, // H1 & H2
        pwmIdle = 1, // H1 & H2
        pwmBoost = 2, // H1 & H2
        pwmTable3d = 3,
        pwmVvt1 = 4, // H1 (input 1)
        pwmVvt2 = 5, // H2 (input 2)
        pwmVvt1b = 6, // H1 (bank 2)
        pwmVvt2b = 7, // H2 (bank 2)
        pwmAbsorber = 8,
        pwmManual = 9,
        pwmProg1 = 10,
        pwmProg2 = 11,
        pwmProg3 = 12,
        pwmProg4 = 13,
        pwmProg1x2 = 14,
        pwmProg3x4 = 15,
        pwmProgMax12 = 16,
        pwmProgMax34 = 17,
        pwmATLinePressure = 18, // (AT) Transmission
        pwmSpeed = 19,
        pwmRpm = 20
    };

    public enum TPwmOptions: byte
    {
        /// <summary>
        /// The underlying type is byte, so TPwmSettings.Options takes exactly one byte.
        /// </summary>
        InvertOutput = 0,
        _reserved = 1
    };

    public enum TProgPwmFlags : byte
    {
        OffA = 0,
        OffB = 1,
        RunningEngine = 2
    };

    public enum TPwmSettingsId
    {
        pwms1 = 0,
        pwms2 = 1,
        pwms3 = 2,
        pwms4 = 3,
        pwms5 = 4,
        pwms6 = 5,
        /// <summary>
        /// This is the count of PWM settings slots. pwms1 through pwms6 take indexes 0 to 5.
        /// </summary>
        pwmSettingsCount = 6
    };

    public enum TTriggerFunctionList
    {
        tfOff = 0, // Input used by system
        tfVvt1 = 1,
        tfVvt2 = 2,
        tfVvt1b = 3,
        tfVvt2b = 4,
        tfSpeed11 = 5,
        tfSpeed12 = 6,
        tfSpeed21 = 7,
        tfSpeed22 = 8,
        tfFlexFuel = 9,
        /// <summary>
        /// This is one past tfFlexFuel (9), for use as a count of trigger functions.
        /// </summary>
        tfCount = 10 // Couter,
    };

    public enum TTriggerInputNames
    {
        tiDno = 0,
        tiDh1 = 1,
        tiDh2 = 2,
        tiDh3 = 3,
        tiDh4 = 4,
        tiDh5 = 5,
        tiReserved2 = 6,
        /// <summary>
        /// This is one past tiReserved2 (6), giving seven trigger input slots.
        /// </summary>
        tiCount = 7,
    };

    public enum TAnalogFunctionList
    {
        afOff = 0,
        afAcPressure = 1,
        afTps2 = 2,
        afBackPressure = 3,
        afFuelTemperature = 4,
        afTableSwitch = 5,
        afAutoStart = 6,
        afMapSensor = 7,
        afOilTemperature = 8,
        afClt = 9,
        afIat = 10,
        afAfsSensor = 11,
        afOilPressure = 12,
        afBoostLimiter = 13,
        afATTemperature = 14,
        afFuelLevel = 15,
        afEgrPos = 16,
        afFuelP1 = 17,
        afFuelP2 = 18,
        afLambda2 = 19,
        /// <summary>
        /// This is one past afLambda2 (19), giving twenty analog functions.
        /// </summary>
        afCount = 20
    };

    public enum TAnalogInputNames
    {
        aiAn1 = 0,
        aiAn2 = 1,
        aiAn3 = 2,
        aiAn4 = 3,
        aiAn5 = 4,
        aiAn6 = 5,
        aiAn7 = 6,
        aiAn8 = 7,
        aiAn9 = 8,
        aiAn10 = 9,
        /// <summary>
        /// This count of 10 matches the ten cvAn entries in TEcuCommonValues.
        /// </summary>
        aiCount = 10
    };

    public enum TParamId
    {
        prmParam1 = 0,
        prmParam2 = 1,
        prmParam3 = 2,
        prmParam4 = 3,
        prmParam5 = 4,
        prmParam6 = 5,
        prmParam7 = 6,
        prmParam8 = 7,
        prmParamD1 = 8,
        prmParamD2 = 9,
        /// <summary>
        /// Eight numbered parameters (0 to 7) come first, then D1 and D2 at 8 and 9, so the count
        /// is 10.
        /// </summary>
        prmParamCount = 10,
    };

    public enum TFeatures : byte
    {
        /// <summary>
        /// The members are consecutive numbers 0 to 6 in a byte. A stored byte that is none of
        /// these numbers has no name, and ToString prints it as a plain number.
        /// </summary>
        Ignition = 0, Injection = 1, InjPwm = 2, Egt = 3, Egt2 = 4, Vr2 = 5, Dbw = 6
    };

    public enum TOutputIndex1
    {
        /// <summary>
        /// There are six indexes for the first output group. Their names line up with TOutputState
        /// values 0 to 5 (A to D with stpSTEP1 to stpSTEP4, then L1 and L2).
        /// </summary>
        oid1_A = 0,
        oid1_B = 1,
        oid1_C = 2,
        oid1_D = 3,
        oid1_L1 = 4,
        oid1_L2 = 5,
        oid1_Count = 6
    };

    public enum TOutputIndex2
    {
        /// <summary>
        /// Adding 6 to an index here gives the TOutputState value with the same name. For example,
        /// oid2_X1 (2) plus 6 gives genX1 (8).
        /// </summary>
        oid2_H1 = 0,
        oid2_H2 = 1,
        oid2_X1 = 2,
        oid2_X2 = 3,
        oid2_X3 = 4,
        oid2_X4 = 5,
        oid2_Count = 6
    };

    public enum TOutputState : ushort
    {
        /// <summary>
        /// This enum is 16-bit and has 12 values. The first six follow TOutputIndex1 and the last
        /// six follow TOutputIndex2.
        /// </summary>
        stpSTEP1 = 0,
        stpSTEP2 = 1,
        stpSTEP3 = 2,
        stpSTEP4 = 3,
        stpL1 = 4,
        stpL2 = 5,
        stpH1 = 6,
        stpH2 = 7,
        genX1 = 8,
        genX2 = 9,
        genX3 = 10,
        genX4 = 11
    };

    public enum TInfoType
    {
        /// <summary>
        /// Values 4 to 9 are left unassigned. The table reads take 10 to 14, and itCount (15) is
        /// one past the highest value, not the number of members.
        /// </summary>
        itEcuName = 0,
        itLambdaAdapt = 1,
        itOutputNames = 2,
        itEmptyTables = 3,
        itReadTable3d = 10,
        itReadTable2d = 11,
        itReadTableTemp = 12,
        itReadTableVolt = 13,
        itReadTableLag = 14, // (Added at bootloader)
        itCount = 15
    };

    public enum TATSolenoid
    {
        /// <summary>
        /// There are eight solenoid codes, matching the eight-byte ATGearSolenoids array in
        /// ParamStruct7, whose comment names this enum.
        /// </summary>
        atslnN = 0,
        atslnR = 1,
        atsln1 = 2,
        atsln2 = 3,
        atsln3 = 4,
        atsln4 = 5,
        atsln5 = 6,
        atsln6 = 7,
        atslnCount = 8
    };

    public enum TATRangeSelector
    {
        /// <summary>
        /// Only atrsN is given a value. The rest count up implicitly from it: atrsR = 1, atrsD = 2,
        /// and so on up to atrsM = 7.
        /// </summary>
        atrsN = 0, atrsR, atrsD, atrs3, atrs2, atrs1, atrsS, atrsM
    };

    public enum TFlagMajor : byte
    {
        /// <summary>
        /// There are eight members, numbered 0 to 7, which is exactly the number of bit positions
        /// in the underlying byte.
        /// </summary>
        DPKV = 0, DF, DBW, DAD, DNO, CLT, OILP, FUELP
    }

    public enum TFlagMinor : byte
    {
        Lambda = 0, IAT, FuelT, OilT, VVT, EGR
    }

    public enum TFlagProtection : byte
    {
        Rpm = 0, Overboost, Lambda, InjDuty, Clt, Egt, OilT
    }

    public enum TFlagNotify : byte
    {
        /// <summary>
        /// No member has an explicit value, so numbering starts at 0 with TableSwitch and ends at 7
        /// with IdleCutoff.
        /// </summary>
        TableSwitch, InjTimeLimit, Marker, AfterStartEnrich, PhasedMode, WritePending, Methanol, IdleCutoff
    }

    public enum TFlagNotify2 : byte
    {
        Launch = 0, FlatShift, AntiLag
    }

    public enum TATState : byte
    {
        /// <summary>
        /// Number 4 is held by __free, which keeps Selector at 5.
        /// </summary>
        PartLock = 0, // No hydroblock clutch
        FullLock = 1, // No hydroblock clutch
        Shifting = 2,
        Retard = 3,
        __free = 4,
        Selector = 5
    };

    public enum TOptionGas : byte
    {
        KnockThrottleRetard = 0, // Reatrd throttle hole on knock
        Boost3dMap = 1
    };

    public enum TMainCalcMode
    {
        mcmSpeedDensity = 0,
        mcmAlphaN = 1,
        mcmAfs = 2,
        mcmMixed = 3
    };

    public enum TGasSystemState
    {
        fsInit = 0, fsPetrol = 1, fsPetrolFallback = 2, fsGasWaiting = 3, fsGasRailFilling = 4, fsGas = 5
    };

    public enum TRailSwitchMode
    {
        rswOff = 0, //Disabled
        rswLpgAuto = 1, //Auto detect RC via SE output
        rswByOutputSettings = 2, //On gas, off petrol
        rswWithCalibrations = 3
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOutputNames
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Text;
    };

    public enum TTestMode
    {
        tmOff = 0,
        tmStartAngle = 1,
        tmForcedAngle = 2,
        tmSpark = 3,
        tmAutoOscillations = 4,
        tmSparkDryer = 5,
        tmAnalyzer = 6,
        tmInjector = 7,
        tmTach = 8,
        tmInjPwm = 9,
        tmIdleRpm = 10
    };

    public enum TDispValueId
    {
        /// <summary>
        /// The members after each explicit value count up from it. dvCurrFuelCons is 0x41 and
        /// dvBoost is 0x47. dvFuelGauge2 through dvBoostGauge2 are 0x81 to 0x83.
        /// </summary>
        dvTripFuelCons = 0x40,
        dvCurrFuelCons,
        dvTripDist,
        dvTripFuel,
        dvLambda,
        dvLambdaCorr,
        dvVoltage,
        dvBoost,
        dvFuelGauge1 = 0x80,
        dvFuelGauge2,
        dvBoostGauge1,
        dvBoostGauge2
    };

    // Types

    public enum TPacketType
    {
        /// <summary>
        /// Most responses use the request code plus one, for example REQ_READ_TABLE 0x30 and
        /// RES_READ_TABLE 0x31. RES_ERROR (255) is a single reply code that is not paired with any
        /// request.
        /// </summary>
        REQ_INFO = 0, RES_INFO = 1, REQ_READ_PARAM = 0x10, RES_READ_PARAM = 0x11,
        REQ_WRITE_PARAM = 0x20, RES_WRITE_PARAM = 0x21, REQ_READ_TABLE = 0x30, RES_READ_TABLE = 0x31,
        REQ_WRITE_TABLE = 0x40, RES_WRITE_TABLE = 0x41,
        REQ_READ_INFO = 144, RES_READ_INFO = 145, REQ_WRITE_INFO = 146, RES_WRITE_INFO = 147,
        REQ_READ_LOCK = 148, RES_READ_LOCK = 149, REQ_WRITE_LOCK = 150, RES_WRITE_LOCK = 151,
        REQ_TEST_MODE = 160, RES_TEST_MODE = 161,
        REQ_READ_DBW = 176, RES_READ_DBW = 177, REQ_WRITE_DBW = 178, RES_WRITE_DBW = 179,
        REQ_VERSION = 240, RES_VERSION = 241, REQ_BOOT = 254, RES_ERROR = 255,
        /// <summary>
        /// These two requests have no matching response code in this enum. Because every value is
        /// explicit, listing them out of numeric order does not change any code.
        /// </summary>
        REQ_FWD_PACKET = 192, REQ_SET_LOGGER_CLOCK = 174
    };

    public enum TDbwCmd
    {
        /// <summary>
        /// The values are implicit, from 0 (dbwcmdReadSettings) to 5 (dbwcmdBootWriteBlock).
        /// dbwcmdCount is 6, and the CmdId byte of the DBW packets holds one of these.
        /// </summary>
        dbwcmdReadSettings,  // Read D-settings from device
        dbwcmdWriteSettings, // Write D-settings to device
        dbwcmdCalibrateAll,  // Start D-sensor calibration
        dbwcmdReadExtStatus, // Read D-sensor internal state
        dbwcmdBootStart,     // Enter firmware upgrade mode
        dbwcmdBootWriteBlock, // Write portion of new firmware
        dbwcmdCount
    };

    // read response structures

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStructDouble
    {
        // Page 1

        public UInt16 InjTimeMultiplier10bit;  // 1120 / 2048 * (100 + injtimemultiplier) %
        /// <summary>
        /// "° &lt;&lt; 2" means the angle times 4, so the step is a quarter degree. For example,
        /// 2.5° is stored as 10, and a full byte reaches 63.75°.
        /// </summary>
        public byte IgnExtRetardLightLoad; // ° << 2
        public byte IgnExtRetardFullLoad;  // ° << 2
        public byte __IdleColdStartAddPos;
        public sbyte OpenLoopClt; // Minimum coolant temperature for map sensor based corrections
        public byte OpenLoopMapHi; // MAP threshold for open loop, initial barometric pressure or purge/switch threshold, kPa
        public byte OpenLoopMapLo; // MAP threshold for closed loop, kPa
        public byte _free; // note: previously "AFR target"
        /// <summary>
        /// One byte holds two signed 4-bit values, each ranging from -8 to 7. For example, 0xF1
        /// splits into a left nibble of -1 and a right nibble of +1.
        /// </summary>
        public byte InjPerCylCorrByMap0; // 4bitL 4bitR signed
        public byte InjPerCylCorrByMap100; // 4bitL 4bitR signed
        public byte IgnPerCylCorrByMap0; // 4bitL 4bitR signed
        public byte IgnPerCylCorrByMap100; // 4bitL 4bitR signed
        public byte CrankColdEnrich; // % 
        public byte CrankInjTime; // ms
        public byte AfterStartEnrichLevel; // %
        public byte _TransientMapSlope;
        public sbyte InjTimeAdditive; // ms/2
        // Page 2
        public UInt16 InjectorSize; // cm3
        public byte MinInjTime; // ms / 100
        public byte LambdaLimitValue;
        public sbyte LambdaLimitTemp;
        public byte MethanolTargetLambda; // % of lambda moderation compensation
        /// <summary>
        /// This struct is embedded inline between MethanolTargetLambda and BoostIatLimitMin, so its
        /// size sets the offset of every field after it.
        /// </summary>
        public OptionStructDouble OptionD;
        public byte BoostIatLimitMin;
        public byte BoostIatLimitMax;
        public byte FuelLevel0; // resistance at empty
        public byte FuelLevel100; // resistance at full
        /// <summary>
        /// These four reserved bytes keep later fields at fixed offsets. The array must have a
        /// length of 4 when marshalled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] free;
        public sbyte EgtEnrich; // %
        public byte EgtEnrichRangeLo; // C
        public byte EgtEnrichRangeHi; // C
        public byte BoostDbwLimit0; // %
        public byte BoostDbwLimit100; // %
        // Cut off options
        public byte CutOffOverboost; // kPa * 2
        public byte CutOffLambdaError; // %
        public byte CutOffLambdaPressure; // kPa * 2
        public byte CutOffInjDuty; // %
        public byte AfterStartEnrichDuration; // 10ms
        /// <summary>
        /// This is stored inline as 14 bytes: the fast part, then the slow part, then Deadband and
        /// MapSlope.
        /// </summary>
        public TTransient Transient;
        /// <summary>
        /// Worked example of the formula: with ADC 256, FuelPMul 1024 and FuelPAdd -50, the
        /// pressure is 256 * 1024 / 512 - 50 = 462 kPa.
        /// </summary>
        public UInt16 FuelPMul; // (added EMS firmware 0503) actual_pressure = ADC * FuelPMul / 512 + FuelPAdd; (signed) 
        public Int16 FuelPAdd; // kPa
        public byte FuelPAvg; // average factor, 0 = MIN, 100 = MAX
        public UInt16 FuelWorkingPressure;
        public UInt16 FuelPhhTreshold;
    };


    //-------- For Bootloader ---------

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TChipId
    {
        /// <summary>
        /// The chip ID takes 16 bytes: three bytes, then a 4-byte Timestamp at offset 3, then nine
        /// bytes. The unaligned Timestamp is only read correctly because of Pack = 1.
        /// </summary>
        public byte ProductId;
        public byte BootVersion;
        public byte HardwareVersion;
        public UInt32 Timestamp;

        public byte IgnOutputs; // BcmInConfig * 4 + BcmOutConfig; /0.0 0-3/ 4-7/ >3 />3 / = 4x4, 3x8
        public byte IgnDrivers; // Standard 4 or 8 (TStCore.HardwareConf & 0x01 ? 4 : 8)
        public byte InjOutputs; // BcmGenoutsConfig; /0 4/ >0 =8
        public byte InjDrivers; // HardwareConf & 0x04 ? 8 : 4 /0 4/ >0 =8
        public byte OtherOutputs; // (HardwareConf1 & 0x18) + 6 + (OLD == 0 ? 1 : 0) + (OLD == 0 ? 1 : 0); /0 =7|8/ >0 =9|10/
        public TFeatures Features; // byte
        public byte MapSensor; // (HardwareConf8 >> 4) & 3;
        public byte Options; // (HardwareConf1 >> 6 = BleEnabled bit 0) | ((HardwareConf1 >> 5 & 3) << 1); // BCM Modules acivated and etc.
        public byte Checksum;
    };

    // packets

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCommonPacket
    {
        /// <summary>
        /// This 4-byte layout puts Length and Type at the same offsets as every packet struct in
        /// this file. A received header can therefore be read through it before the specific struct
        /// is chosen.
        /// </summary>
        public byte Length;
        public byte Type;
        public byte Arg1;
        public byte Arg2;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadVersion
    {
        public byte Length;
        public byte Type;
    };

    /// <summary>
    /// The size is 2 + 12 + 16 = 30 bytes, with ChipId stored inline after the 12-byte version
    /// text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadVersion
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Version;
        public TChipId ChipId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId; // TParamId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadParam
    {
        /// <summary>
        /// The size is 3 header bytes plus 96 data bytes, or 99 in total. The write request uses
        /// the same layout.
        /// </summary>
        public byte Length;
        public byte Type;
        public byte ParamId; // TParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId; // TParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId; // TParamId;
    };

    /// <summary>
    /// Tables move in 64-byte blocks chosen by BlockId, so each read response or write request is
    /// 67 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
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

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId; // TInfoType;
        /// <summary>
        /// The read request carries only 10 bytes of argument data, giving 13 bytes in total. Info
        /// replies and writes carry 96 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        /// <summary>
        /// These 96 bytes match the size of TOutputNames.Text, so a reply's data can be marshalled
        /// straight into that struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId; // TInfoType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadLock
    {
        public byte Length;
        public byte Type;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadLock
    {
        /// <summary>
        /// The three one-byte fields sit side by side, giving 3 bytes in total.
        /// </summary>
        public byte Length; public byte Type; public byte LockStatus;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteLock
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// There are two 16-byte fields, so the packet is 34 bytes. Each array must have a length
        /// of exactly 16 when marshalled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Password1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Password2;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteLock
    {
        public byte Length;
        public byte Type;
        public byte DescId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqTestMode
    {
        public byte Length;
        public byte Type;
        public byte TestMode; // TTestMode
        /// <summary>
        /// The size is 4 bytes, with the same shape as TCommonPacket: TestMode sits in Arg1's slot
        /// and TestArgument in Arg2's.
        /// </summary>
        public byte TestArgument;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId; // TDbwCmd
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId; // TDbwCmd
        /// <summary>
        /// As with parameters, DBW data travels in 96-byte blocks after a 3-byte header. The
        /// request and both response structs are all 99 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId; // TDbwCmd
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId; // TDbwCmd
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqFwdPacket
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// This request is 82 bytes: the 2-byte header plus 80 bytes of carried packet.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public byte[] FwdPacket;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqBootloader
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// Timestamp is at offset 2, making the request 6 bytes. It is 32 bits wide, like
        /// TChipId.Timestamp.
        /// </summary>
        public UInt32 Timestamp;
    };

    // read response structures

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct4
    {
        // (Added 0505) AT settings
        public byte RailSwitchMode; // TRailSwitchMode {even while using gas pressure, petrol sensors stats}
        public byte __GasSwitchoverRpm; // /100
        public byte AntiLagThrottleOpen;

        public byte AngleAccelCorrSmoothZone;  // 1°/s
        public byte AngleAccelCorrSmoothValue; // ° << 2
        /// <summary>
        /// Worked example of the formula: with ADC 512, OilPMul 256 and OilPAdd 10, the pressure is
        /// 512 * 256 / 512 + 10 = 266 kPa.
        /// </summary>
        public UInt16 OilPMul;   // (added EMS firmware 0501) actual_pressure = ADC * OilPMul / 512 + OilPAdd; (signed)
        public Int16 OilPAdd;   // kPa
        public byte AntiLagDuration; // * 100 ms

        public byte AntiLagSparkCut; // Spark cut per 100, %
        public UInt16 AntiLagRpm; // Antilag disabled if TPS < 100% and RPM > AntiLagRpm
        public sbyte AntiLagAngle; // AntiLag ignition angle

        /// <summary>
        /// Worked example: a stored value of 12 gives a lambda multiplier of 1.2, while 0 turns the
        /// correction off.
        /// </summary>
        public byte AntiLagLambdaMul; // (0 - disabled) correction lambda multiplier = AntiLagLambdaMul / 10

        public byte BoostKp;
        public byte BoostKi;
        public byte BoostKd;

        public byte BoostSpoolRatio; // %
        public sbyte BoostSpoolAngleAdj; // * 2
        public byte BoostSpoolVeCorr; // %

        public byte PwmManualPos; // in %

        public byte PwmRpmMult; // * 100
        public byte PwmSpeedMult; // * 100

        /// <summary>
        /// Each ratio is stored times 10. For example, 35 means 3.5, and 0 switches that gear off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] GearRatio; // * 10, 0-disabled (array size 6, because 7th gear (C) is stored in ParamStruct7:
                                 // RemappedAT.Shift[TmpTransmissionShift.ICurrentGear].Gr7)

        // Launch (semi-auto with off condition)

        public UInt16 LaunchRpm;
        public byte LaunchBoostLimit; // Pressure threshold
        public sbyte LaunchInitialAngle; // Angle retard when launch begin
        public byte LaunchAngleRiseSpeed; // Angle retard decrement in 10ms units

        // Flat shift

        public UInt16 FlatShiftRpm; // Rpm upper limit
        public sbyte FlatShiftInitialAngle; // Angle retard when launch begin
        public byte FlatShiftAngleRiseSpeed; // Angle retard decrement in 10ms units


        /// <summary>
        /// The stored value is scaled by 32. For example, 50 gives 1600 rpm, and the byte reaches
        /// at most 8160.
        /// </summary>
        public byte PhhRpmOff; // *32
        public byte PhhRpmOn; // *8

        public byte IdleAfterStartPosAdd0;  // 0%
        public byte IdleAfterStartPosAdd60; // 60%
        public byte PhhSpeed; // km/h
        public byte PhhDelayHi;
        public byte PhhDelayLo;
        public byte DD_IgnoreMapLevel; // * 10
        public byte EngineBrakingReduction; // % of pos10

        public byte LaunchOffSpeed; // /2
        public byte FlatShiftBoostLimit; // % (relative to LaunchBoostLimit)

        public byte BoostBackPLimitHi; // 100%
        public byte BoostBackPLimitLo; // 0%

        public byte BoostSolenoidRangeMin; // for every BoostSolenoidStepDiv*2 step
        public byte BoostSolenoidRangeMax; // for every BoostSolenoidStepDiv*2 step

        /// <summary>
        /// This always holds eight bytes, one per cylinder slot. A 0 entry is disabled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] CylOrder; // (added 0502) cylinder activation order in semi-sequential, 0-disabled, 1 - first, 2 - second, etc.

        // (Added after 0503) Idle start position
        public byte IdleStartPos; // 0.1hz
        public byte IdleStartPosColdAdd; // 0.1hz

        /// <summary>
        /// These channel settings are embedded inline. Their sizes fix the offsets of VvtSettings
        /// and of every field after it.
        /// </summary>
        public TVvtChannelSettings Vvt1;
        public TVvtChannelSettings Vvt2;

        public TVvtSettings VvtSettings;

        public byte TcsTargetSlipMin; // *0.1

        public byte TcsTargetSlipMax; // *0.1

        public byte TcsTrottleKiOpenMin; // *0.01
        public byte TcsTrottleKiOpenMax; // *0.01
        // (Added 0505) Alt params
        public UInt16 BackPMul;   // actual_pressure = ADC * BackPMul / 512 + BackPAdd; (signed)
        /// <summary>
        /// This offset is signed, so the result can go below the scaled ADC value. For example, ADC
        /// 100 with BackPMul 512 and BackPAdd -20 gives 100 - 20 = 80 kPa.
        /// </summary>
        public Int16 BackPAdd;   // kPa
        public byte BackPAvg;

        public byte LaunchSparkCut; // Spark cut per 100, %

        public sbyte RollLaunchAngle; // Ignition angle corr
        public byte RollLaunchSparkCut; // % spark cut
        public byte RollLaunchLambdaMul; // Lambda corr mul (* 10)
    };

    /// <summary>
    /// The size is six 14-byte TOutputSettings entries, or 84 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct5
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TOutputSettings[] OutputSettings2; // 6 
    };

    /// <summary>
    /// The size is four 8-byte entries, plus 20 reserved bytes, plus three spark-pass bytes, or 55
    /// bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct6
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public TProgPwmOptions[] ProgPwmOptions; // 4

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] _free; // note: previously "tmpOffTempFunctions: boolean" and checksum of ProgPwmOptions  

        public byte RollLaunchSparkPass; // % from SparkCut or AntilagSparkCut
        public byte LaunchSparkPass; // %
        public byte AntiLagSparkPass; // For semi-auto mode with off condition ("procents / (Nspark - 1) * spark")
    };



    /// <summary>
    /// The size is 39 bytes. Two five-entry shift-RPM arrays sit after the lock and retard fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct7
    {
        // (Added 0505) AT settings
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ATGearSolenoids; // TATSolenoid
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] _free;
        public byte ATAfterShiftDelay;
        public byte ATManualGear; // TATGR

        public byte ATLockupDelay;
        public byte ATLockToShift; // TATGR
        public sbyte ATLockTemp;
        public byte ATLockGear; // TATGR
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
    /// The size is 14 bytes: OptionGas, AirChargeBlendSpeed, the 8-byte TEgr, and four reserved
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct8
    {
        // (Added 0706) Gas system settings
        public TOptionGas OptionGas;
        public byte AirChargeBlendSpeed;
        public TEgr Egr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] free;
    };

    /// <summary>
    /// The size is 14 bytes: four single bytes, four signed 16-bit thresholds in host byte order
    /// (as the marshaller writes them), then two delay bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOutputSettings
    {
        public byte Mode; // debug level in EMU
        public byte Mode2; // TOutputMode
        public TOutputOptions Options;
        public byte Logic; // TOutputLogic
        public Int16 On;
        public Int16 Off;
        public Int16 On2;
        public Int16 Off2;
        public byte OnDelay;
        public byte OffDelay;
    };

    /// <summary>
    /// The size is 3 bytes: Period, Mode and the one-byte Options.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPwmSettings
    {
        public byte Period;
        public byte Mode; // TPwmOutputMode
        public TPwmOptions Options;
    };

    /// <summary>
    /// The size is 8 bytes. Each duty byte is paired with a 16-bit value at point A or point B.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TProgPwmOptions
    {
        public byte Param; // TAnalogInputNames
        public TProgPwmFlags Flag; // TProgPwmFlags
        public Int16 ValueA;
        public Int16 ValueB;
        public byte DutyA;
        public byte DutyB;
    };

    /// <summary>
    /// This struct holds eight single-byte fields, stored inline in ParamStruct8.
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
    /// This is a single 4-byte option array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDisplay8x2Options
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Option; // TDispValue
    };

    // internal structures

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransientItem
    {
        /// <summary>
        /// Each item is three bytes. TTransientPart stores one item for enrichment and one for
        /// enleanment, six bytes in total.
        /// </summary>
        public byte Duration;
        public byte Level;
        public byte TempCorr;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransientPart
    {
        public TTransientItem Enrich;
        public TTransientItem Enlean;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransient
    {
        public TTransientPart Fast;
        public TTransientPart Slow;
        public byte Deadband;
        public byte MapSlope;
    }
}
