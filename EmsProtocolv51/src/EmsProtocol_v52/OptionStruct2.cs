/*
 * Eight options valued 0 to 7, while the comments carry on from 08 to 0F; used by
 * ParamStruct.Option2.
 */
namespace EmsProtocol_v52 {
    public enum OptionStruct2 : byte {
        InvertDUI,           // 08
        EgtBoostLimit,       // 09
        PhasedStart,         // 0A
        Mode_36_1,           // 0B
        EnableDD,            // 0C
        BoostSpoolEnable,    // 0D
        BoostExtOpt,         // 0E
        BoostOffPartLoad,    // 0F
    }
}
