/*
 * DBW read response: Length, Type and CmdId, then 96 inline data bytes.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_READ_DBW
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        /// <summary>
        /// Same 96-byte size as TReqWriteDbw.Data and TResWriteDbw.Data, so the payload moves
        /// between them unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }                                /* 99 bytes */
}
