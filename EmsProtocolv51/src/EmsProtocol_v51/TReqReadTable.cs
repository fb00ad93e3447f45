/*
 * Table read request as three consecutive bytes; the BlockId byte holds any eTableId value, 0
 * through 50.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_READ_TABLE (5 bytes) type 48
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadTable
    {
        public byte Length;
        public byte Type;
        public byte BlockId; // see eTableId
    }
}
