/*
 * Declares two packed structures, each a single 64-byte inline array, so each marshals to exactly
 * 64 bytes with no header bytes.
 */
using System.Runtime.InteropServices;

namespace JetronicProtocol_v41
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AllTablesStruct
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] bytes;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EcuNameStruct
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Name;
    }
}
