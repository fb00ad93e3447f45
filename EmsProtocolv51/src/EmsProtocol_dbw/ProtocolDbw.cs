/*
 * Describes the link to a drive-by-wire throttle driver: command codes, status and error codes,
 * and one struct per packet. Every packet struct uses sequential layout with Pack = 1, so
 * marshalling it puts the fields back to back with no padding bytes. Most packets open with a
 * Status_Cmd byte and close with a Checksum byte. The settings packet embeds TDbwDriverSettings
 * whole, and the boot packets carry fixed-length arrays.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_dbw
{
    /// <summary>
    /// The reply layouts noted on these commands match TDbwPacketGetAdc, TDbwPacketCalibrate and
    /// TDbwPacketGetExtStatus field for field.
    /// </summary>
    public enum TDbwCommands
    {
        xAA = 0,
        //Run mode
        DBW_CMD_GET_ADC = 1, // ret[ 4 bytes ][.Cmd][.Adc1][.Adc2][.Checksum]

        DBW_CMD_GET_SETTINGS = 2,

        DBW_CMD_SET_SETTINGS = 3,

        DBW_CMD_CALIBRATE_ALL = 4, //[.Status_Cmd][.MagicByte][.Checksum]
        DBW_CMD_CALIBRATE_DEFPOS = 5, //[.Status_Cmd][.MagicByte][.Checksum]


        DBW_CMD_GET_EXT_STATUS = 6, //[.Status_Cmd][.ExtStatus][.Reserved][.Checksum]
    }

    /// <summary>
    /// Eleven bytes with no padding. Going by the notes on its fields, Kp and Ki are stored as gain
    /// × 16 and Kd as gain × 10. A Kp of 1.5 is sent as 24 and a Kd of 2.5 as 25, and one byte caps
    /// Kp at 255 / 16, about 15.9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwDriverSettings
    {
        // ECU -Driver params-
        public byte Kp; //proportional weight			PidKp * 16
        public byte Ki; //integral weight				PidKi * 16
        public byte Kd; //derivative weight				PidKd * 10
        public byte _IntLim; //PidIntegratorLimit
        public byte _PosLimitMin; //minimum throttle valve position in degrees but less 100
        public byte _PosLimitMax; //maximum throttle valve position in degrees but 125 (150 degree in HW v0.53 and above)
        public byte LowRangePidMult;
        public byte DampferPos;
        public byte DampferSpeed;
        /// <summary>
        /// The two reserved bytes count toward the 11-byte size, and dropping them would shift the
        /// Checksum offset in TDbwPacketSettings.
        /// </summary>
        public byte _unused3; //reserved
        public byte _unused4; //reserved
    }

    public enum TDbwDriverStatus : byte
    {
        SensorErrors = 0,
        SensorFail = 1,
        MotorOpenCircuit = 2,
        Configured = 3,
        Protection = 4,
        SetPosFail = 5,
        CalibrationFail = 6,
        EepromFail = 7
    }

    public enum TDbwSystemStatus : byte
    {
        ConnectOK = 0,
        PedalErrors = 1,
        PedalFail = 2,
        FuelCutoff = 3,
        CalibrationPos = 4,
    }

    public enum TExtErrorCode
    {
        dbwsOK = 0,
        dbwsCalibrationInProgress = 1,
        dbwsCantDetectInversion = 2,
        dbwsTrottleNotMoving = 3,
        dbwsCantSet62PercentPos = 4,
        dbwsCalibrateDefPosFail = 5,
        dbwsCalibrateDeltaFail = 6,
        dbwsCantReturnToDefPos = 7,
        dbwsCalibratingMinPos = 8,
        dbwsCalibratingMaxPos = 9,
        dbwsCalibratingMidPos = 10,
        dbwsCalibratingDeltaUp = 11,
        dbwsCalibratingDeltaDown = 12,
    }

    //Boot
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwPacketBootStart
    {
        /// <summary>
        /// SizeConst = 4 makes the marshaller lay out exactly four bytes inline, so the array
        /// assigned here should hold four bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] MagicSequence; //[4]
        public byte Result;// 0x00 / !0x00
    }

    /// <summary>
    /// 1 + 64 + 1 = 66 bytes per block packet, with Data laid out inline like MagicSequence.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwPacketBootWriteBlock
    {
        public byte BlockNo; //0xFF - zero addr/incorrect start
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data; //[64]
        public byte Checksum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwPacketBootWriteBlockResult
    {
        public byte Result; //0x00 = OK | 0x10 - block check sum error | 0x20 - page write error | 0x30 - verify error
    }

    /// <summary>
    /// 3 header bytes + 11 settings bytes + Checksum = 15 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwPacketSettings
    {
        public byte Status_Cmd;
        public byte HwVersion;
        public byte SwVersion;
        public TDbwDriverSettings Settings;

        public byte Checksum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwPacketGetAdc
    {
        public byte Status_Cmd;
        public byte Adc1;
        public byte Adc2;

        public byte Checksum;
    }

    /// <summary>
    /// Pack = 1 puts the two-byte Pos at offset 1 with no alignment gap, for 5 bytes in all. Pos
    /// keeps the host byte order when marshalled, and PwmDc is signed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwPacketPos
    {
        public byte Status_Cmd;
        public ushort Pos;
        public sbyte PwmDc;
        public byte Checksum;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwPacketCalibrate
    {
        public byte Status_Cmd;
        public byte MagicByte;
        public byte Checksum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDbwPacketGetExtStatus
    {
        public byte Status_Cmd;
        public byte ExtStatus;
        public byte Reserved;
        public byte Checksum;
    }
}
