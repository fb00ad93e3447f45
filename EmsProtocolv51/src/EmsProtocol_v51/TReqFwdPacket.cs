using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * REQ_FWD_PACKET: forward packet to bootloader embedded to firmware (type 192)
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqFwdPacket
    {
        public byte Length;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public byte[] FwdPacket;
    }                           
}
