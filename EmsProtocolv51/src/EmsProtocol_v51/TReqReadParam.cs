/*
 * Parameter read request laid out as three consecutive bytes: Length, Type, ParamId.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_READ_PARAM (5 bytes) type 16
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
    }
}
