/*
 * Eight options valued 0 to 7, commented 2D to 34; ParamStruct's Option4 field uses this type.
 */
namespace EmsProtocol_v52 {
    public enum OptionStruct4 : byte {
        CkpOnDh5,            // 2D
        DfOnDno,             // 2E
        LaunchEnable,        // 2F
        FlatShiftEnable,     // 30
        TractionEnable,      // 31
        ATManualGearEnable,  // 32
        AntiLagEnable,       // 33
        TractionAwd,         // 34
    }
}
