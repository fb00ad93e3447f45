namespace EmsProtocol_v51 {
    public enum TFlagMajor : byte
    {
        DPKV,                // Loss of sync
        DF,                  // Detonation event
        DBW,                 // DBW loss of sync
        DAD,                 // Supply voltage to low to operate injectors and ignition (xx.xV)
        DNO,                 // Missing ignition pulse
        CLT,                 // Coolant temperature to high
        OILP,                // Oil low pressure limit reached
        FUELP,               // Fuel low pressure limit reached
    }
}
