/*
 * Parameter read response: Length, Type and ParamId, then 96 inline data bytes, same layout as
 * TReqWriteParam.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_READ_PARAM (100 bytes) type 17
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadParam
    {
        public byte Length;
        public byte Type;
        public byte ParamId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }
}
