namespace EmsProtocol_v51 {
    public enum TFeatures : byte
    {
        Ignition,            // Always set. INDEPENDENT IGNITION DRIVER CH.A-D
        Injection,           // Always set. INJECTOR DRIVER CH.1-6 (or 8 for 8cyl engines)
        InjPwm,              // Always set. INJECTOR PWM I/O CH.5 PWM IN, CH.6 PWM OUT
        Egt,                 // Always set. EGT/CLT/IAT/FUEL_T I/O
        Egt2,                // Optional.   EGT2/OIL_T I/O
        Vr2,                 // Optional. VR2/AIRFLOW_IN
        Dbw,                 // Always set. DIGITAL THROTTLE DR./FEEDBACK
    }
}
