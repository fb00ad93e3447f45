using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /*
     * VVT channel parameters
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TVvtChannelSettings
    {
        public byte Kp;                /* 00  PID Kp */
        public byte Ki;                /* 01  PID Ki */
        public byte Kd;                /* 02  PID Kd */
        public sbyte AngleAdj;         /* 03  Input sensor angle adjust */
        public byte DetectionWindow;   /* 04  Vvt capture window for debug */
        public byte VeCorrLevel;       /* 05  VE correction amount in percents (0% .. 100%) */
        public byte AngleCorrLevel;    /* 06  Ignition timing advance correction amount (0% .. 100%) */
    }
}
