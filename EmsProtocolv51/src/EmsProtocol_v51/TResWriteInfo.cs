/*
 * Info write acknowledgment: Length and Type bytes followed by the InfoId byte.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_WRITE_INFO (5 bytes) type 147
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
    }
}
