/*
 * Table read response: Length, Type and BlockId, then 64 inline bytes of table data, as in
 * TReqWriteTable.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_READ_TABLE (69 bytes) type 49
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId; // see eTableId
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }
}
