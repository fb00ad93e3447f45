/*
 * Unlock request: Length and Type bytes, then two fixed 16-byte password fields back to back.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_WRITE_LOCK (36 bytes) type 150
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqWriteLock
    {
        public byte Length;
        public byte Type;

        /// <summary>
        /// Password1 fills the 16 bytes right after Type; Password2 follows immediately.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Password1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Password2;
    }
}
