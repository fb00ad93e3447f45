namespace EmsProtocol_v51 {
    public enum TOutputOptions : byte
    {
        __free,
        MaxPower,            // Unused
        InvertOutput,
        StartedEngineOnly,   // Only allow output activation if engine is started before
        _reserved,
    };
}
