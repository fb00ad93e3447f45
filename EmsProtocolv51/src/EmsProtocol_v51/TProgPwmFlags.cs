namespace EmsProtocol_v51 {
    public enum TProgPwmFlags : byte
    {
        OffA,
        OffB,
        RunningEngine,  // Active when engine is running - false when Key-On/pre-start engine stops
    }
}
