namespace EmsProtocol_v51 {
    public enum TFlagProtection : byte
    {
        Rpm,                 // RPM limit reached
        Overboost,           // Overboost cutoff
        Lambda,              // AFR lean cutoff
        InjDuty,             // Injectors duty limit cutoff
        Clt,                 // Coolant temperature limit retard started
        Egt,                 // EGT limit enrich started
        OilT,                // Oil temperature limit
    }
}
