/*
 * Parameter write request: Length, Type and ParamId, then 96 inline bytes, matching TResReadParam
 * byte for byte.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_WRITE_PARAM (100 bytes) type 32
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }
}
