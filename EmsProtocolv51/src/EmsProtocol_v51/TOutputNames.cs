using System.Runtime.InteropServices;

namespace EmsProtocol_v51
{
    /*
     * Outputs names used in displays (96 bytes)
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOutputNames
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Text;
    }
}
