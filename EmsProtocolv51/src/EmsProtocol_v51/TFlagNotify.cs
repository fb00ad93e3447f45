namespace EmsProtocol_v51 {
    public enum TFlagNotify : byte
    {
        TableSwitch,         // Map switch activated
        InjTimeLimit,        // Many pulses skipped
        Marker,              // Marker input activation
        AfterStartEnrich,    // Mixture enrich after starting not finished yet
        PhasedMode,          // 1 - phased injection/2 - sequential
        WritePending,        // Configuration written to flash
        Methanol,            // Methanol injection active
        IdleCutoff,          // Injection outputs cutoff
    }

    public enum TFlagNotify2 : byte
    {
        Launch,              // Launch control active
        FlatShift,           // Flat shift active
        AntiLag,             // Anti-lag mode active
    }
}
