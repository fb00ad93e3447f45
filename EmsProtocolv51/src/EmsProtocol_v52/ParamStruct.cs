using System.Runtime.InteropServices;
using EmsProtocol_v51;

namespace EmsProtocol_v52 {
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct {
        public byte CylCount;                                                       // 00
        public byte DPKV_TOTAL;                                                     // 01
        public byte DPKV_NO;                                                        // 02
        public sbyte DpkvPuskCorr;                                                  // 03
        public sbyte NullAngleCorr;                                                 // 04
        public OptionStruct Option;
        public OptionStruct2 Option2;
        public OptionStruct3 Option3;
        public byte CylShift;                                                       // 09
        public sbyte VoltageCalibration;                                            // 0A
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] free;                                                         // 0B-0D
        public byte IdleRegulatorRange;                                             // 0E
        public byte StrobCoilNum;                                                   // 0F
        public byte IdleMinPos60;                                                   // 10
        public byte IdleAngleCorrSpeed;                                             // 11
        public TDigitalInputInversionMask DigitalInputInversionMask;                // 12
        public byte LambdaIdleSpeed;                                                // 13
        public ushort TPS_0;                                                        // 14  // Half use obsolete "short Tps0"
        public byte Lambda_0v;                                                      // 16
        public byte Lambda_5v;                                                      // 17
        public ushort MapMul;                                                       // 18  // MapMul & MapAdd are reserved keywords in C
        public byte IdlePickupAddPos;                                               // 1A
        public byte IdleMaxStepCount;                                               // 1B
        public byte MainCalcMode;                                                   // 1C  // TMainCalcMode, Half use obsolete "sbyte IdleAngleMap"
        public byte IdleManualPos;                                                  // 1D  // Half use obsolete "sbyte IdleAngleMax"
        public byte IdleKp;                                                         // 1E
        public byte IdleKi;                                                         // 1F
        public byte IdleKd;                                                         // 20
        public byte IdleMinPos0;                                                    // 21
        public byte TcsMinThrottleHiLoad;                                           // 22
        public byte MapScale;                                                       // 23  // Half use obsolete "byte ThrottleMapDelay"
        public byte GasPAvg;                                                        // 24  // Half use obsolete "byte BrakeIdleMinPos"
        public byte RpmLimitAdvance;                                                // 25  // Half use obsolete "byte RpmLimit3Advance"
        public byte LambdaKp;                                                       // 26
        public byte LambdaKi;                                                       // 27
        public byte LambdaKd;                                                       // 28
        public OptionStruct4 Option4;                                               // 29
        public byte InjPhaseMode;                                                   // 2A  // Half use obsolete "sbyte InjAngle1"
        public sbyte IntakeOpenAngle;                                               // 2B  // Half use obsolete "byte ___TDCAngle"
        public byte IntakeCloseAngle;                                               // 2C
        public ushort TPS_100;                                                      // 2F  // Half use obsolete "byte TstartAdvance"
        public byte Lambda_25v;                                                     // 31
        public byte IatCorrPercent;                                                 // 33
        public short RpmLimitFuelOn;                                                // 34
        public byte PhaseInput;                                                     // 36
        public byte DbwTps2_0;                                                      // 37
        public byte DbwTps2_100;                                                    // 38
        public byte DfRefCount;                                                     // 39
        public byte DbwPosAvgSpeed;                                                 // 3A  // Half use obsolete "byte RpmLimit2Advance"
        public byte NarrowbandStep;                                                 // 3B
        public ushort SpeedCalibration1;                                            // 3C
        public ushort SpeedCalibration2;                                            // 3E
        public short MapAdd;                                                        // 40  // MapMul & MapAdd are reserved keywords in C
        public byte DbwNonLinearity;                                                // 42  // Half use obsolete "byte IdlePickupMinPos"
        public byte DbwIdleRange;                                                   // 43  // Half use obsolete "byte IdlePickupMaxPos"
        public byte MapAvg;                                                         // 44  // Half use obsolete "byte IdlePickupMinAdv"
        public byte ____free;                                                       // 45
        public byte TcsTrottleKp;                                                   // 46
        public byte TcsTrottleKiClose;                                              // 47
        public byte TcsAngleRetardRatio;                                            // 48
        public byte TcsAngleMaxRetard;                                              // 49
        public byte TcsSlipSpeedMin;                                                // 4A
        public byte TcsSlipSpeedMax;                                                // 4B
        public byte IdleAngleAccelCorr;                                             // 4C

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public TDisplay8x2Options[] Display8x2Options;

        public byte IdlePickupAddRpm;                                               // 54  // Half use obsolete "short RPM"
        public byte TcsMinThrottleLoLoad;                                           // 55  // Half use obsolete "byte MaxAdv"
        public ushort IdleACRpm;                                                    // 56
        public ushort IdleMovingRpm;                                                // 58  // Half use obsolete "short FarAirFuelRatio"
        public ushort OilProtRpm;                                                   // 5A  // Half use obsolete "byte AdvanceDifference"
        public byte IdleCorrACOn;                                                   // 5C  // Half use obsolete "byte StarterAdvance"
        public byte IdleCorrACOff;                                                  // 5D  // Half use obsolete "byte StarterMinAdv"
        public byte IdleCorrATOn;                                                   // 5E  // Half use obsolete "byte StarterMaxAdv"
        public byte IdleCorrATOff;                                                  // 5F  // Half use obsolete "byte IdleAdvanceR"

        // ParamStruct end 0x60
    }
}
