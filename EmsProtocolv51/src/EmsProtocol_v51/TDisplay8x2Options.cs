/*
 * Four raw display option bytes, packed so the struct always marshals to exactly 4 bytes.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * Display 8x2 parameter (4 bytes)
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDisplay8x2Options
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Option;
    }
}
