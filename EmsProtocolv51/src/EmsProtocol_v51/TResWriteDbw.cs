/*
 * DBW write response: Length, Type and CmdId, then 96 inline data bytes.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_WRITE_DBW
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResWriteDbw
    {
        public byte Length;
        public byte Type;
        public byte CmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Data;
    }                        
}
