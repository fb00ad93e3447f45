/*
 * Lock status reply: Length and Type bytes, then a single LockStatus byte.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_READ_LOCK (5 bytes) type 149
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadLock
    {
        public byte Length; // 5
        public byte Type;   // 149
        public byte LockStatus;
    };
}
