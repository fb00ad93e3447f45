/*
 * Numbers PWM output modes 0 to 20, from pwmOff to pwmRpm, so every value fits in a byte such as
 * TPwmSettings.Mode.
 */
namespace EmsProtocol_v51 {
    public enum TPwmOutputMode : int
    {
        pwmOff,
        pwmIdle,
        pwmBoost,
        pwmTable3d,
        pwmVvt1,
        pwmVvt2,
        pwmVvt1b,
        pwmVvt2b,
        pwmAbsorber,
        pwmManual,
        pwmProg1,
        pwmProg2,
        pwmProg3,
        pwmProg4,
        pwmProg1x2,
        pwmProg3x4,
        pwmProgMax12,
        pwmProgMax34,
        pwmATLinePressure,
        pwmSpeed,
        pwmRpm
    }
}
