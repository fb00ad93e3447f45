namespace EmsProtocol_v51 {
    public enum TPwmSettingsId : int
    {
        pwms1, // IAC PWM
        pwms2, // BOOST PWM
        pwms3, // VVT1/GALLETTO PWM
        pwms4, // VVT2/FLAP PWM
        pwms5, // ABSORBER PWM
        pwms6,

        pwmSettingsCount,
    }
}
