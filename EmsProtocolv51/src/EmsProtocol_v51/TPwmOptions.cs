/*
 * Byte-sized PWM options: InvertOutput is 0 and _reserved is 1.
 */
namespace EmsProtocol_v51 {
    public enum TPwmOptions : byte
    {
        InvertOutput,
        _reserved,
    }
}
