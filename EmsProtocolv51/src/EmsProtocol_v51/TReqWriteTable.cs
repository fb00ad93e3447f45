/*
 * Table write request: Length, Type and BlockId, then 64 inline data bytes; same layout as
 * TResReadTable.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_WRITE_TABLE (69 bytes) type 64
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId; // see eTableId

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }
}
