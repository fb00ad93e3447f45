/*
 * Three packed bytes, used for both the Enrich and the Enlean entries of TTransientPart.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransientItem
    {
        public byte Duration;
        public byte Level;
        public byte TempCorr;
    }
}
