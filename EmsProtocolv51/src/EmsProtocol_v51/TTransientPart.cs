/*
 * Pairs an Enrich and an Enlean item, 3 bytes each, into 6 packed bytes.
 */
using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTransientPart
    {
        public TTransientItem Enrich;
        public TTransientItem Enlean;
    }
}
