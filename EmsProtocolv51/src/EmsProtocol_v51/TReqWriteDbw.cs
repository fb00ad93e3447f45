/*
 * DBW write request: three header bytes, Length, Type and CmdId, followed by 96 data bytes.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_WRITE_DBW: Write DBW controller parameters (100 bytes)
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;

        /// <summary>
        /// PtrToStructure fills this field with a new 96-element array read inline after CmdId.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }                         
}
