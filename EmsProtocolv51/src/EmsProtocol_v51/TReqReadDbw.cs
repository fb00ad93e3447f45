/*
 * Packed DBW read request: a Length byte, a Type byte, then a CmdId byte, in that order.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_READ_DBW (type 176)
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
    }                                /*  3 bytes */
}
