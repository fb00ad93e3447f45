/*
 * Eight options valued 0 to 7; ParamStruct stores one of these in its byte-typed Option field.
 */
namespace EmsProtocol_v52 {
    public enum OptionStruct : byte {
        DbwEnable,           // 00
        ___free,             // 01
        ParallelSpark,       // 02
        AfrControl,          // 03
        TpsMapCorrEnable,    // 04
        PhasedInj,           // 05
        PhasedSpark,         // 06
        ParallelInj,         // 07
    }
}
