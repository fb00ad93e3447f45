/*
 * Parameter write acknowledgment: Length, Type and ParamId, with no data payload.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_WRITE_PARAM (5 bytes) type 33
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
    }
}
