namespace EmsProtocol_v51 {
    /*
     * Option Gas Bit Flags
     */
    public enum TOptionGas : byte
    {
        KnockThrottleRetard,    // Option Enable Throttle Retard after Knock detected for 5000ms
        Boost3dMap,             // Option Enable Table Read/Write of Boost 3d Table corresponding to motor geometry with 12 or 16 cylinders
    }
}
