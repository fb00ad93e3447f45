using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * VVT parameters
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TVvtSettings
    {
        public sbyte EnableTemp;      /* 0C  Engine total temperature  */
        public byte EnableDelay;      /* 0D  Time in sec */
    }                                 /* 2 bytes */
}
