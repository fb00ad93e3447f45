using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * EGR parameter
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TEgr
    {
        public byte SolenoidRangeMin; /*  0 Valve range open position */
        public byte SolenoidRangeMax; /*  1 Valve range close position */
        public byte Pos0;             /*  2 Throttle min angle corresponds to Solenoid Min Open */
        public byte Pos100;           /*  3 Throttle max angle corresponds to Solenoid Max Open */
        public byte Kp;               /*  4 PID Kp*/
        public byte Ki;               /*  5 PID Ki*/
        public byte Kd;               /*  6 PID Kd*/
        public byte EnableDelay;      /*  7 Time in sec */
    }                                 /* 8 bytes */
}
