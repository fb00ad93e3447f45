/*
 * Lock status query with no payload: only a Length byte followed by a Type byte.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_READ_LOCK (4 bytes) type 148
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadLock
    {
        public byte Length; // 4
        public byte Type;   // 148
    }
}
