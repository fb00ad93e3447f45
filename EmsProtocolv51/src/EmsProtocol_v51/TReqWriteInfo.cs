/*
 * Info write request: Length, Type and InfoId bytes followed by 96 inline data bytes.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_WRITE_INFO (100 bytes) type 146
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;

        /// <summary>
        /// Same layout as TResReadInfo.Data, so a read payload fits here unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }
}
