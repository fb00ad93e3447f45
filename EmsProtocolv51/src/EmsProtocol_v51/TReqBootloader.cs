using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_BOOT: Request enter to bootloader mode (6 bytes)
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqBootloader
    {
        public byte Length;     /*  0x06 */
        public byte Type;       /*  0xFE */
        public uint Timestamp;
    }
}
