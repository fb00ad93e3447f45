/*
 * Describes a 39-byte parameter block marshaled with sequential layout and one-byte packing, so
 * every field sits directly after the previous one and each fixed array is stored inline at its
 * declared length.
 */
namespace EmsProtocol_v43;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ParamStruct7
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ATGearSolenoids;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] _free;
    public byte ATAfterShiftDelay;
    public byte ATManualGear;
    public byte ATLockupDelay;
    public byte ATLockToShift;
    /// <summary>
    /// Signed, so this single byte covers -128 to 127 rather than 0 to 255.
    /// </summary>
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
    public byte[] ATGearSpeedMin;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] ATGearSpeedMax;
    public byte ATBoostRetardShiftingMin;
    public byte ATBoostRetardShiftingMax;
}
