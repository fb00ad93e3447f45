/*
 * Parameter block of six TOutputSettings records, marshaled inline back to back with no padding.
 */
using System.Runtime.InteropServices;
using EmsProtocol_v51;

namespace EmsProtocol_v52 {
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct3
    {
        /// <summary>
        /// PtrToStructure creates a 6-element array here, one entry per record read.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TOutputSettings[] OutputSettings;                                  // 00-47
        // ParamStruct3 end 0x48
    }
}
