/*
 * Numbers secondary flags from Lambda at 0 to EGR at 5.
 */
namespace EmsProtocol_v51 {
    /*
     * Secondary flags
     */
    public enum TFlagMinor : byte
    {
        Lambda,
        IAT,
        FuelT,
        OilT,
        VVT,
        EGR,
    }
}
