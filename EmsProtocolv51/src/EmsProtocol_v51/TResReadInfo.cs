/*
 * Info read response: Length, Type and InfoId, then 96 inline data bytes, laid out like
 * TReqWriteInfo.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_READ_INFO (100 bytes) type 145
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }
}
