/*
 * Unlock reply: Length and Type bytes followed by one DescId byte.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_WRITE_LOCK   (5 bytes) type 151
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteLock
    {
        public byte Length;
        public byte Type;
        public byte DescId;
    }
}
