using System.Runtime.InteropServices;
using EmsProtocol_v51;

namespace EmsProtocol_v52 {
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct2
    {
        public byte DD_Freq1;                                                       // 00
        public byte DD_Treshold;                                                    // 01
        public byte DD_Level;                                                       // 02
        public byte DD_MaxRetard;                                                   // 03
        public byte DD_RetardStep;                                                  // 04
        public byte DD_RecoveryStep;                                                // 05
        public byte DD_CylSwitchMask;                                               // 06  // Half use obsolete "byte TfbPeriod"
        public byte InjPwmOpenTime;                                                 // 07  // Half use obsolete "byte TfbTreshold"
        public byte TipInRetardDeadband;                                            // 08
        public byte InjPwmHoldDuty;                                                 // 09  // Half use obsolete "byte TfbDuration"
        public byte OilProtP;                                                       // 0a
        public sbyte GasSwitchoverT;                                                // 0B
        public byte __GasSwitchoverDuty;                                            // 0C  // Half use obsolete "byte GasSwitchover"
        public byte ___GasPhhTreshold;                                              // 0D
        public ushort CrankRpm;                                                     // 0E  // Half use obsolete "short MaxRpm"
        public sbyte ColdEngineTemp;                                                // 10
        public sbyte OverheatTemp;                                                  // 11
        public byte BoostCltLimit;                                                  // 12  // Half use obsolete "byte _WTA2"
        public byte _BoostKi;                                                       // 13
        public byte DD_Freq2;                                                       // 14
        public byte __VvtEnableDelay;                                               // 15  // Half use obsolete "byte VKOP"
        public byte OilTMax;                                                        // 16
        public ushort __RpmLimitPeriod;                                             // 18  // Half use obsolete "short VvtPeriod"
        public ushort DD_FreqSwitchPeriod;                                          // 1A
        public ushort __RpmLimit2Period;                                            // 1C  // Half use obsolete "byte MAR_KKOL"
        public byte TipInRetardDuration;                                            // 1D
        public byte InputFuncInversionMask;                                         // 1E  // Half use obsolete "byte KFP"
        public byte LambdaHeatingTime;                                              // 1F
        public byte __Vvt1AngleCorrLevel;                                           // 20  // Half use obsolete "byte GasSwitchoverT"
        public ushort AntiSlipRpmRiseSpeed;                                         // 22  // Half use obsolete "byte KH1X"
        public ushort __RpmLimit3Period;                                            // 24  // Half use obsolete "byte KKOL3y"
        public byte OilTMin;                                                        // 26
        public byte ___Vvt1VeCorrLevel;                                             // 27  // Half use obsolete "byte GasSwitchoverNB"
        public sbyte __VvtEnableTemp;                                               // 28  // Half use obsolete "byte PKOP"
        public byte TipInRetardLevel;                                               // 29
        public byte EgtBoostLimit;                                                  // 2A
        public byte EgtBoostLimitRangeLo;                                           // 2B
        public byte EgtBoostLimitRangeHi;                                           // 2C
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] __free;                                                       // 2D-34

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TPwmSettings[] PwmSettings;                                          // 35-41

        public byte BoostOffPressure;                                               // 42

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] TriggerFunc;                                                  // 43-49

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] AnalogFunc;                                                   // 4A-53

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] InputFunc;                                                    // 54-5B

        // ParamStruct2 end 0x5C
    };
}
