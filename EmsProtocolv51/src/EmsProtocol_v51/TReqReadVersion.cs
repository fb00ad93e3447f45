/*
 * Version query with no payload: a Length byte followed by a Type byte.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /* 
     * REQ_VERSION (4 bytes) type 240
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadVersion
    {
        public byte Length;
        public byte Type;
    }
}
