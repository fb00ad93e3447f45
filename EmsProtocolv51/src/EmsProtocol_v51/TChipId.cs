using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * Microcontroller identification (16 bytes)
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TChipId
    {
        public byte ProductId;           // Must be 0x02
        public byte BootVersion;         // Required bootloader
        public byte HardwareVersion;     // Required hardware (61/62 or 101/102)
        public uint Timestamp;           // year:7 bit, month:4 bit, day:5 bit, hours:5 bit, minutes:6 bit, seconds:5 bit
        public byte IgnOutputs;          // Number of ignition coil ouputs
        public byte IgnDrivers;          // Number of ignition ouput drivers inside of MCU
        public byte InjOutputs;          // Number of injection ouputs
        public byte InjDrivers;          // Number of injection ouput drivers inside of MCU
        public byte OtherOutputs;        // Number of other outputs not malfunction or not used
        public TFeatures Features;
        public byte MapSensor;           // Barometric sensor installed as default Map Sensor ( 0-Off, 1-Inchipated, 2-4 bar, 3-10 bar. 4-16 bar )
        public byte Options;
        public byte Checksum;            /* Must be 0xFF */
    }
}
