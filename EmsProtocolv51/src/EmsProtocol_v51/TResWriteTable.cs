/*
 * Table write acknowledgment: Length, Type and BlockId bytes, carrying no table data.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /* 
     * RES_WRITE_TABLE (5 bytes) type 65
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId; // see eTableId
    }
}
