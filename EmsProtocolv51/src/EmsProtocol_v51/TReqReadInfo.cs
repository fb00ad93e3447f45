/*
 * Packed info read request: Length, Type and InfoId bytes, then a fixed argument area.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_READ_INFO (12 bytes) type 144
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqReadInfo
    {
        public byte Length;
        public byte Type;
        public byte InfoId;
        /// <summary>
        /// Marshals as 10 inline bytes directly after InfoId.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Data;
    }
}
