/*
 * Defines the vocabulary of a request/response protocol: packet type codes, ids for parameters,
 * tables, info blocks and DBW commands, and byte-exact structs for each packet and settings block.
 * Every struct uses sequential layout with Pack = 1, so fields follow one another with no padding,
 * and ByValArray fixes each inline array's length. Through Marshal this maps each struct one to
 * one onto a byte buffer, with multibyte fields in host byte order. Each packet struct opens with
 * a Length byte and a Type byte for a TPacketType code, then any command-specific fields.
 * ParamStruct2, for one, marshals to 96 bytes, the same size as the Data areas of the parameter
 * packets. Count members of several enums equal the array sizes of the structs that use them.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace EmsProtocol_v59
{
    /// <summary>
    /// Most codes come in pairs where the response is the request plus one, e.g. REQ_READ_TABLE
    /// 0x30 is matched by RES_READ_TABLE 0x31. REQ_BOOT, REQ_FWD_PACKET and REQ_SET_LOGGER_CLOCK
    /// have no like-named response, and RES_ERROR has no like-named request. Packet structs hold
    /// Type in one byte, so every code must stay within 0..255.
    /// </summary>
    public enum TPacketType
    {
        REQ_INFO = 0,
        RES_INFO = 1,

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
    /// Length and Type sit at offsets 0 and 1 in every packet struct here, so these four bytes give
    /// the Type of any packet. Arg1 and Arg2 overlay offsets 2 and 3; TReqReadParam, for example,
    /// keeps ParamId at offset 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCommonPacket
    {
        public byte Length;
        public byte Type;
        public byte Arg1;
        public byte Arg2;
    }

    /// <summary>
    /// Values run from 0 (prmParam1) to 9 (prmParamD2). prmParamCount is 10 and counts the members
    /// before it, so new ids must go above it.
    /// </summary>
    public enum TParamId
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

    /// <summary>
    /// Marshals to exactly 96 bytes, the length of Data in TResReadParam and TReqWriteParam. The
    /// scalar fields through EgtBoostLimitRangeHi take 44 bytes, __free 8, PwmSettings 6 × 3 = 18,
    /// BoostOffPressure 1, TriggerFunc 7, AnalogFunc 10 and InputFunc 8. Fields are ordered by the
    /// version that added them, and replaced or removed fields keep their slots. Inserting,
    /// dropping or resizing any field shifts every later offset and breaks the 96-byte total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ParamStruct2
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

        //new in 1.17
        public sbyte GasSwitchoverT;
        public byte __GasSwitchoverDuty;
        public byte ___GasPhhTreshold;

        //new in 1.20
        public UInt16 CrankRpm;

        //new in 1.30
        public sbyte ColdEngineTemp;
        public sbyte OverheatTemp;
        public byte BoostCltLimit;
        public byte _BoostKi;

        //new in 1.33
        public byte DD_Freq2;

        // new in 1.37
        public byte __VvtEnableDelay; // replaced by pwm
        public byte OilTMax;

        // new in 1.38
        public UInt16 __RpmLimitPeriod;
        public UInt16 DD_FreqSwitchPeriod;

        // new in 1.41
        public UInt16 __RpmLimit2Period;
        public byte TipInRetardDuration; // replaced by AntiSlipReduce
        public byte InputFuncInversionMask;

        // new in 1.44
        public byte LambdaHeatingTime;

        // new in 1.48
        public byte __Vvt1AngleCorrLevel;    //removed in 1.59
        public UInt16 AntiSlipRpmRiseSpeed;

        // new in 1.51
        public UInt16 __RpmLimit3Period;
        public byte OilTMin;
        public byte ___Vvt1VeCorrLevel;
        public sbyte __VvtEnableTemp; // replaced by pwm

        // new in 1.53
        public byte TipInRetardLevel;    //removed in 1.59

        // new in 1.55
        public byte EgtBoostLimit;
        public byte EgtBoostLimitRangeLo;
        public byte EgtBoostLimitRangeHi;
        /// <summary>
        /// These eight filler bytes hold PwmSettings and every field after it at their offsets, so
        /// SizeConst must stay 8.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] __free;

        // new in 1.59
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TPwmSettings[] PwmSettings;
        public byte BoostOffPressure;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] TriggerFunc;
        /// <summary>
        /// Ten entries, the same count as TAnalogInputNames.aiCount.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] AnalogFunc;
        /// <summary>
        /// Eight one-byte entries; TInputFunc's 24 values (ifCount) fit within a byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] InputFunc;
    }

    /// <summary>
    /// Six TOutputSettings of 14 bytes each, 84 bytes in all. Six is also TOutputIndex1.oid1_Count;
    /// ParamStruct5 repeats the same layout, and oid2_Count is also 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ParamStruct3
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TOutputSettings[] OutputSettings;
    }

    /// <summary>
    /// Values run from 0 to 3. ParamStruct4.RailSwitchMode stores one as a plain byte, so a cast is
    /// needed both when reading it and when writing it.
    /// </summary>
    public enum TRailSwitchMode
    {
        rswOff,
        rswLpgAuto,
        rswByOutputSettings,
        rswWithCalibrations
    }

    /// <summary>
    /// Fields up to IdleStartPosColdAdd take 64 bytes, e.g. OilPMul at offset 5, LaunchRpm at 30
    /// and CylOrder at 54. Where the Tcs, BackP and launch fields after it land depends on the
    /// sizes of TVvtChannelSettings and TVvtSettings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ParamStruct4
    {
        public byte RailSwitchMode;
        public byte __GasSwitchoverRpm;
        public byte AntiLagThrottleOpen;

        // new in 1.19
        public byte AngleAccelCorrSmoothZone;
        public byte AngleAccelCorrSmoothValue;

        // new in 1.22
        public UInt16 OilPMul;
        public Int16 OilPAdd;

        // new in 1.24
        public byte AntiLagDuration;
        public byte AntiLagSparkCut;
        public UInt16 AntiLagRpm;
        public sbyte AntiLagAngle;
        public byte AntiLagLambdaMul;

        // new in 1.26
        public byte BoostKp;
        public byte BoostKi;
        public byte BoostKd;
        public byte BoostSpoolRatio;
        public sbyte BoostSpoolAngleAdj;
        public sbyte BoostSpoolVeCorr;

        // new in 1.29
        public byte PwmManualPos;
        public byte PwmRpmMult;
        public byte PwmSpeedMult;

        // new in 1.31
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] GearRatio;
        public UInt16 LaunchRpm;
        public byte LaunchBoostLimit;
        public sbyte LaunchInitialAngle;
        public byte LaunchAngleRiseSpeed;

        // new in 1.40
        public UInt16 FlatShiftRpm;
        public sbyte FlatShiftInitialAngle;
        public byte FlatShiftAngleRiseSpeed;

        // new in 1.43
        public byte PhhRpmOff;
        public byte PhhRpmOn;

        // new in 1.45
        public byte IdleAfterStartPosAdd0;
        public byte IdleAfterStartPosAdd60;

        // new in 1.54
        public byte PhhSpeed;
        public byte PhhDelayHi;
        public byte PhhDelayLo;
        public byte DD_IgnoreMapLevel;

        // new in 1.56
        public byte EngineBrakingReduction;
        public byte LaunchOffSpeed;

        // new in 1.58
        public byte FlatShiftBoostLimit;

        // new in 1.59
        public byte BoostBackPLimitHi;
        public byte BoostBackPLimitLo;
        public byte BoostSolenoidRangeMin;
        public byte BoostSolenoidRangeMax;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] CylOrder;
        public byte IdleStartPos;
        public byte IdleStartPosColdAdd;

        /// <summary>
        /// Nested structs are laid out inline, so their size adds directly to the offset of every
        /// later field.
        /// </summary>
        public TVvtChannelSettings Vvt1;
        public TVvtChannelSettings Vvt2;
        public TVvtSettings VvtSettings;
        public byte TcsTargetSlipMin;
        public byte TcsTargetSlipMax;
        public byte TcsTrottleKiOpenMin;
        public byte TcsTrottleKiOpenMax;

        // new in 1.61
        public UInt16 BackPMul;
        public Int16 BackPAdd;
        public byte BackPAvg;

        // new in 1.62
        public byte LaunchSparkCut;
        public sbyte RollLaunchAngle;
        public byte RollLaunchSparkCut;
        public byte RollLaunchLambdaMul;

    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ParamStruct5
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TOutputSettings[] OutputSettings2;
    }

    /// <summary>
    /// Byte-backed, so ParamStruct8.OptionGas marshals as one byte. The members are 0 and 1.
    /// </summary>
    public enum TOptionGas : byte
    {
        KnockThrottleRetard,
        Boost3dMap
    }

    /// <summary>
    /// Four 8-byte TProgPwmOptions (32 bytes) plus 20 filler bytes give 52 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ParamStruct6
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public TProgPwmOptions[] ProgPwmOptions;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] _free;
    }

    public enum TATRangeSelector
    {
        atrsP,
        atrsR,
        atrsN,
        atrsD,
        atrs3,
        atrs2,
        atrs1,
        atrsS,
        atrsM
    }

    /// <summary>
    /// __free keeps value 4 so that Selector stays 5; removing it would renumber Selector.
    /// </summary>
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
    /// atslnRowsCount evaluates to 17 and sets the length of ParamStruct7.ATSolenoidsMap. Adding or
    /// removing a row therefore changes that struct's marshaled size.
    /// </summary>
    public enum TATSolenoidMapRows
    {
        atslnP,
        atslnPR,
        atslnR,
        atslnRN,
        atslnN,
        atslnN1,
        atsln1,
        atsln12,
        atsln2,
        atsln23,
        atsln3,
        atsln34,
        atsln4,
        atsln45,
        atsln5,
        atsln56,
        atsln6,
        atslnRowsCount
    }

    /// <summary>
    /// The 17 map bytes plus 17 single-byte settings make 34 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ParamStruct7
    {
        // new as of 1.63
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)TATSolenoidMapRows.atslnRowsCount)]
        public byte[] ATSolenoidsMap;   // [TATSolenoidMapRows] each row contains solenoids open status bits 0..5
        public byte ATGearsCount;
        public byte __ATAfterShiftDelay;
        public byte ATManualGear;
        public byte ATLockupDelay; // seconds till lockup engages after last shift

        public byte ATUnlockTime; // seconds in which lockup disengages
        public sbyte ATLockTemp; // minimal temp to engage lockup
        public byte ATLockGear; // minimal gear for lock working
        public byte ATLockSpeedMin; // minimal car speed for engaging lockup

        public byte ATLockSpeedMax; // maximum car speed for lockup disengage
        public byte ATLockMapMin; // minimal map for engage lockup ( 30 = 3.0 bar, 100 = 1.0 bar )
	    public byte ATLockMapMax; // maximum map for disengage lockup ( 100 = 1.0 bar )
        public byte __ATRetardEngagingD; // angle that will be subtracted from spark angle value while retard for engaging time

        public byte __ATAngleRetardShiftingMin; // angle that will be subtracted from spark angle value while retard for shifting
        public byte ATShiftingThrottleCloseKpa; // try to close throttle to this value on shifting
        public byte ATRetardDuration; // max time for retard
        public byte ATBoostRetardShiftingMin; // minimal boost that will be subtracted from boost limit while retard for shifting

        public byte ATBoostRetardShiftingMax;
    }

    /// <summary>
    /// Eight single-byte fields, taking 8 bytes inline wherever the struct is nested.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TEgr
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

    /// <summary>
    /// OptionGas 1 + AirChargeBlendSpeed 1 + Egr 8 + free 4 give 14 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ParamStruct8
    {
        public TOptionGas OptionGas;
        public byte AirChargeBlendSpeed;

        // new in 2.5
        public TEgr Egr;

        // free
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] free;
    }

    // Struct for float types
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ParamStructDouble
    {
        // old Param8
        public UInt16 InjTimeMultiplier10bit;
        /// <summary>
        /// With the noted scale, raw 51 gives 51 × 100.0 / 255 = 20.0, and raw 255 gives the 100.0
        /// maximum.
        /// </summary>
        public byte IgnExtRetardLightLoad;	//* 100.0 / 255
        public byte IgnExtRetardFullLoad;	//* 100.0 / 255
        public byte __IdleColdStartAddPos;   //*unused at the moment*
        public sbyte OpenLoopClt;
        public byte OpenLoopMapHi;
        public byte OpenLoopMapLo;
        public byte _free;

        /// <summary>
        /// With the noted scale, raw 255 gives 4.0 and raw 128 about 2.0.
        /// </summary>
        public byte InjPerCylCorrByMap0;	//* 4 / 255
        public byte InjPerCylCorrByMap100;	//* 4 / 255
        public byte IgnPerCylCorrByMap0;	//* 8 / 255
        public byte IgnPerCylCorrByMap100;	//* 8 / 255
        public byte CrankColdEnrich;	//* 6 / 255
        /// <summary>
        /// With the noted scale, raw 100 gives 100 × 25.5 / 255 = 10.0.
        /// </summary>
        public byte CrankInjTime;	//* 25.5 / 255
        public byte AfterStartEnrichLevel;	//* 50 / 255
        public byte _TransientMapSlope;
        public sbyte InjTimeAdditive;	//* 1 (msec)

        // old Param7
        public UInt16 InjectorSize;//    *pulse/cc
        /// <summary>
        /// With the noted scale, raw 128 gives 128 × 64 / 255 ≈ 32.1.
        /// </summary>
        public byte MinInjTime;	//      *64/255
        public byte LambdaLimitValue;	//      *1.28/255
        public sbyte LambdaLimitTemp;	//
        public byte MethanolTargetLambda;	//  *unused*
        /// <summary>
        /// This nested struct is inline, so its size shifts the offset of every field below it,
        /// including Transient.
        /// </summary>
        public OptionStructDouble OptionD;
        public byte BoostIatLimitMin;	        // bar *100/255
        public byte BoostIatLimitMax;	        // bar *100/255
        public byte FuelLevel0;//              *1/0.0254 (Ohm/(mm/inch))
        public byte FuelLevel100;//            *1/0.0254 (Ohm/(mm/inch))
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] free;
        public sbyte EgtEnrich;
        public byte EgtEnrichRangeLo;
        public byte EgtEnrichRangeHi;
        public byte BoostDbwLimit0;
        public byte BoostDbwLimit100;
        public byte CutOffOverboost;	//* 1.276/255
        public byte CutOffLambdaError;	//* 1.276/255
        /// <summary>
        /// The scale has two steps: raw 255 gives 36.2 × 6.28 ≈ 227.3.
        /// </summary>
        public byte CutOffLambdaPressure;	//* 36.2/255*6.28
        public byte CutOffInjDuty;	//* 100/255
        public byte AfterStartEnrichDuration;	//* 100 (sec)
        public TTransient Transient;
        public UInt16 FuelPMul;
        public Int16 FuelPAdd;
        public byte FuelPAvg;

        // new in 2.34
        public UInt16 FuelWorkingPressure;

        // new in 2.44
        public UInt16 FuelPhhTreshold;
    }

    //ParamId8 skipped

    public enum TDigitalInputInversionMask : byte
    {
        Dno,
        Dh1,
        Dh2,
        Dh3,
        Dh4,
        Dh5
    }

    /// <summary>
    /// Ids jump from 3 to 10, and itCount follows itReadTableLag, so it evaluates to 15 rather than
    /// the nine members defined. It bounds the id range; it does not count members.
    /// </summary>
    public enum TInfoType
    {
        itEcuName,
        itLambdaAdapt,//=1
        itOutputNames,//=2
        itEmptyTables,//=3
        itReadTable3d = 10,
        itReadTable2d = 11,
        itReadTableTemp = 12,
        itReadTableVolt = 13,
        itReadTableLag = 14,
        itCount
    }

    //REQ_BOOT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqBootloader
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// With Pack = 1 this four-byte field starts at offset 2, making the struct 6 bytes.
        /// Default alignment would pad it out to offset 4.
        /// </summary>
        public UInt32 Timestamp;
    }

    //FWD packet
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqFwdPacket
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// Header 2 + 80 inline bytes make 82 bytes, the largest packet body in this set.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public byte[] FwdPacket     ;
    }

    //REQ_READ_PARAM
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqReadParam
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// A single byte slot for a TParamId value, which must be cast to byte.
        /// </summary>
        public byte ParamId;
    }

    //RES_READ_PARAM
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TResReadParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        /// <summary>
        /// ByValArray makes these 96 bytes part of the struct, so TResReadParam always marshals to
        /// 3 + 96 = 99 bytes. A managed Data array used for marshaling should have exactly 96
        /// elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }

    //REQ_WRITE_PARAM
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        /// <summary>
        /// This uses the same 99-byte layout as TResReadParam, and a marshaled ParamStruct2 matches
        /// this array's length exactly.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }
    //RES_WRITE_PARAM
    //ответ такой же как и REQ, только тип другой

    //REQ_READ_TABLE
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqReadTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
    }

    //RES_READ_TABLE
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TResReadTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        /// <summary>
        /// Table blocks carry 64 data bytes, so this response is 3 + 64 = 67 bytes, against 99 for
        /// parameter packets.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }

    //REQ_WRITE_TABLE
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }

    //RES_WRITE_TABLE
    //ответ такой же как и REQ, только тип другой

    //REQ_READ_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        /// <summary>
        /// Only 10 argument bytes (13 in all), while TResReadInfo carries 0x60 = 96 data bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Data;
    }

    //RES_READ_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TResReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
        public byte[] Data;
    }

    //REQ_WRITE_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqWriteInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x60)]
        public byte[] Data;
    }
    //RES_WRITE_INFO skipped

    public enum TMainCalcMode
    {
        mcmSpeedDensity,
        mcmAlphaN,
        mcmAfs,
        mcmMixed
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

    // REQ_READ_LOCK
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqReadLock
    {
        public byte Length;
        public byte Type;
    }

    // RES_READ_LOCK
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TResReadLock
    {
        public byte Length;
        public byte Type;
        public byte LockStatus;
    }

    // REQ_WRITE_LOCK
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqWriteLock
    {
        public byte Length;
        public byte Type;
        /// <summary>
        /// Two 16-byte fields follow the header, making the request 2 + 16 + 16 = 34 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Password1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Password2;
    }

    // TEST mode
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqTestMode
    {
        public byte Length;
        public byte Type;
        public byte TestMode;
        public byte TestArgument;
    }

    // DBW Commands
    public enum TDbwCmd
    {
        /// <summary>
        /// Ids 0 to 5 fit the CmdId byte of the DBW packets, and dbwcmdCount is 6.
        /// </summary>
        dbwcmdReadSettings,
        dbwcmdWriteSettings,
        dbwcmdCalibrateAll,
        dbwcmdReadExtStatus,
        dbwcmdBootStart,
        dbwcmdBootWriteBlock,
        dbwcmdCount
    }

    // REQ_READ_DBW
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
    }

    // RES_READ_DBW
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TResReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }

    // REQ_WRITE_DBW
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }

    // RES_WRITE_DBW
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TResWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }

    // REQ_VERSION
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TReqReadVersion
    {
        public byte Length;
        public byte Type;
    }

    // TChipId
    public enum TFeatures : byte
    {
        /// <summary>
        /// As the hex comments show, members are bit positions rather than masks: Dbw is 6 and
        /// stands for mask 1 &lt;&lt; 6 = 0x40. A feature is therefore tested as (byte)Features
        /// &amp; (1 &lt;&lt; (int)member), not by comparing with ==.
        /// </summary>
        Ignition, // 0x01
        Injection, // 0x02
        InjPwm, // 0x04
        Egt, // 0x08
        Egt2, // 0x10
        Vr2, // 0x20
        Dbw // 0x40
    }

    /// <summary>
    /// 16 bytes in all. Timestamp starts unaligned at offset 3, the five count bytes take offsets 7
    /// to 11, Features sits at 12, and MapSensor, Options and Checksum take 13 to 15.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TChipId
    {
        public byte ProductId;
        public byte BootVersion;     //boot loader version
        public byte HardwareVersion;
        public UInt32 Timestamp;
        public byte IgnOutputs;      //count
        public byte IgnDrivers;      //count
        public byte InjOutputs;      //count
        public byte InjDrivers;      //count
        public byte OtherOutputs;    //count

        public TFeatures Features;

        public byte MapSensor;
        public byte Options;
        public byte Checksum;
    }
    // RES_VERSION
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TResReadVersion
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Version;
        /// <summary>
        /// TResReadVersion is 2 + 12 + 16 = 30 bytes, with ChipId starting at offset 14.
        /// </summary>
        public TChipId ChipId;
    }

    // Tables

    // Logical output settings
    public enum TOutputMode
    {
        /// <summary>
        /// Modes start at 0x80 and count up by one, so omATConvLock is 0x95. omLastItem (0x96) is
        /// one past the last mode, so it serves as an exclusive upper bound; a new mode placed
        /// before it must keep that relation.
        /// </summary>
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
        omATS5,
        omATConvLock,

        omLastItem = 0x96
    }

    /// <summary>
    /// UInt16-backed, with values 0 to 11.
    /// </summary>
    public enum TOutputState : UInt16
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

    public enum TOutputLogic
    {
        olOff,
        olAnd,
        olOr,
        olXor,
        olIdleCorr
    }

    /// <summary>
    /// __free keeps value 0, so MaxPower is 1, InvertOutput 2 and StartedEngineOnly 3. The enum is
    /// byte-backed, so TOutputSettings.Options marshals as one byte.
    /// </summary>
    public enum TOutputOptions : byte
    {
        __free,
        MaxPower,
        InvertOutput,
        StartedEngineOnly,
        _reserved
    }

    /// <summary>
    /// 14 bytes in all. Mode, Mode2, Options and Logic take offsets 0 to 3, four signed 16-bit
    /// values take 4 to 11, and OnDelay and OffDelay sit at 12 and 13.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TOutputSettings
    {
        public byte Mode;
        public byte Mode2;
        public TOutputOptions Options;
        public byte Logic;
        public Int16 On;
        public Int16 Off;
        public Int16 On2;
        public Int16 Off2;
        public byte OnDelay;
        public byte OffDelay;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TOutputNames
    {
        /// <summary>
        /// 96 raw bytes, the same length as the Data area of TResReadInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Text;
    }

    // Pwm output settings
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
        pwmATA,
        pwmATB,
        pwmATC
    }

    public enum TPwmOptions : byte
    {
        InvertOutput,
        _reserved
    }

    /// <summary>
    /// 3 bytes in all; Options is byte-backed, so it marshals as a single byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TPwmSettings
    {
        public byte Period;
        public byte Mode;
        public TPwmOptions Options;
    }

    // Programmable PWM modes
    // bits: 0 - OffA, 1 - OffB, 2 - RunningEngine
    public enum TProgPwmFlags : byte
    {
        /// <summary>
        /// Per the bit list above, RunningEngine is 2 and stands for mask 1 &lt;&lt; 2 = 0x04.
        /// </summary>
        OffA,
        OffB,
        RunningEngine
    }

    /// <summary>
    /// 8 bytes in all. Param and Flag sit at offsets 0 and 1, signed ValueA and ValueB at 2 and 4,
    /// and DutyA and DutyB at 6 and 7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TProgPwmOptions
    {
        public byte Param;
        public TProgPwmFlags Flag;
        public Int16 ValueA;
        public Int16 ValueB;
        public byte DutyA;
        public byte DutyB;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TDisplay8x2Options
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Option;
    }

    public enum TGasSystemState
    {
        fsInit,             // Init
        fsPetrol,           // GasIsOff
        fsPetrolFallback,   // GasIsOffByFault
        fsGasWaiting,       // RailsStart
        fsGasRailFilling,   // RailFilling
        fsGas               // GasOkRails
    }

    /// <summary>
    /// pwmSettingsCount is 6, the length of ParamStruct2.PwmSettings; the trailing comma adds no
    /// member.
    /// </summary>
    public enum TPwmSettingsId
    {
        pwms1,
        pwms2,
        pwms3,
        pwms4,
        pwms5,
        pwms6,
        pwmSettingsCount,
    }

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
    }

    public enum TFlagNotify2 : byte
    {
        Launch,
        FlatShift,
        AntiLag
    }

    /// <summary>
    /// ecuCommonValuesCount is 25. cvAn1 to cvAn10 hold 10 to 19, exactly the TAnalogInputNames
    /// values plus 10.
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
        ecuCommonValuesCount
    }

    /// <summary>
    /// Values form two blocks: 0x40 to 0x47, then from dvFuelGauge1 0x80 to 0x83.
    /// </summary>
    public enum TDispValueId
    {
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
    }

    /// <summary>
    /// ifCount is 24, so new functions must go before it to keep it a count.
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
        ifATSelectorP,
        ifRollLaunch,

        ifAtShiftUp,
        ifAtShiftDown,

        ifCount
    }

    /// <summary>
    /// afCount is 21, counting afOff at 0 and afMethanol at 20.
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
        afMethanol,
        afCount
    }

    /// <summary>
    /// aiAn1 to aiAn10 take 0 to 9, so aiCount is 10.
    /// </summary>
    public enum TAnalogInputNames : int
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
    }
}
