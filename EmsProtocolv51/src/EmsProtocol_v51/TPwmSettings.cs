/*
 * Packed 3-byte PWM setting; Period counts 0.1 ms, so 200 means 20 ms and 255 is the largest.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPwmSettings
    {
        public byte Period;       /* 00 0.1mS */
        public byte Mode;
        public TPwmOptions Options;
    }                             /*  3 bytes */
}
