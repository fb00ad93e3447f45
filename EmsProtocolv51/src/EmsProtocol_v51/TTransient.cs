/*
 * Packed transient settings: Fast and Slow parts of 6 bytes each, then two bytes, 14 bytes in all.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransient
    {
        public TTransientPart Fast;
        public TTransientPart Slow;
        public byte Deadband;
        public byte MapSlope;
    }                               /* 14 bytes */
}
