/*
 * Packed 8-byte layout with no padding: two bytes, two 16-bit values, then two duty bytes.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TProgPwmOptions
    {
        public byte Param;
        /// <summary>
        /// Takes one byte, since TProgPwmFlags is byte-based.
        /// </summary>
        public TProgPwmFlags Flag;
        public short ValueA;
        public short ValueB;
        public byte DutyA;
        public byte DutyB;
    }     // 8 bytes
}
