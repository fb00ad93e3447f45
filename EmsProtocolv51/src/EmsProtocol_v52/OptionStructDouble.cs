namespace EmsProtocol_v52 {
    public enum OptionStructDouble : byte {
        FlexFuel,               // D3
        InjPwmEnable,           // D4
        LambdaAdaptation,       // D5
        FixedFuelPressure,      // D6
        FuelPTCorr,             // D7
    }
}
