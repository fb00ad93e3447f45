using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * Outputs settings
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOutputSettings
    {
        public byte Mode;         //       @see TOutputMode
        public byte Mode2;        //       @see TOutputMode
        public TOutputOptions Options;
        public byte Logic;
        public short On;          //       0.1 RPM/temp C/voltage 0.1 V
        public short Off;         //       0.1 RPM/temp C/voltage 0.1 V
        public short On2;         //       0.1 RPM/temp C/voltage 0.1 V
        public short Off2;        //       0.1 RPM/temp C/voltage 0.1 V
        public byte OnDelay;      //       Turn on  delay x 100ms (for temperature or any infinitive time limited event only)
        public byte OffDelay;     //       Turn off delay x 100ms (for temperature or any infinitive time limited event only)
    }                             /* 12 bytes */
}
