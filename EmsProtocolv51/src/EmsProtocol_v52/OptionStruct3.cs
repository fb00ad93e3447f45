/*
 * Eight options valued 0 to 7, though the comments number them 17 to 1E; used by
 * ParamStruct.Option3.
 */
namespace EmsProtocol_v52 {
    public enum OptionStruct3 : byte {
        IdleStepperMode,     // 17
        RollLaunchEnable,    // 18
        DoubleInjRail,       // 19
        DFLevelMode,         // 1A
        NarrowbandSensor,    // 1B
        Mode_36_2_2_2,       // 1C
        Mode_32_2_1,         // 1D
        ExternalMap,         // 1E
    }
}
