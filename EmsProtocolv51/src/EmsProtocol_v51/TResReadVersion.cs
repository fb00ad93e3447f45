/*
 * Version reply: Length and Type bytes, a 12-byte Version field, then a TChipId, packed without
 * padding.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * RES_READ_VERSION (34 bytes) type 241
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TResReadVersion
    {
        public byte Length; // 34
        public byte Type;   // 241
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Version;
        /// <summary>
        /// Starts at offset 14, because Length and Type take bytes 0 and 1 and Version takes 2
        /// through 13.
        /// </summary>
        public TChipId ChipId;
    }
}
