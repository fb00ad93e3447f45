using System.Runtime.InteropServices;

namespace EmsProtocol_v44
{
    public enum OptionStruct2 : byte
    {
        /// <summary>
        /// Invert digital UP/DOWN inputs
        /// </summary>
        InvertDUI,
        EgtBoostLimit,
        /// <summary>
        /// Start on phased mode
        /// </summary>
        PhasedStart,
        /// <summary>
        /// 36-1 flywheel single tooth
        /// </summary>
        Mode_36_1,
        /// <summary>
        /// Distributed double ignition only on phased mode 
        /// </summary>
        EnableDD,
        DualBankKnock,
        DualBankLambda,
    }

    public enum OptionStruct3 : byte
    {
        /// <summary>
        /// 0-normal mode, 1-pulse at half frequency
        /// </summary>
        IdleStepperMode,
        /// <summary>
        /// Roll launch system control while flat shift or launch control enabled
        /// </summary>
        RollLaunchEnable,
        DoubleInjRail,
        /// <summary>
        /// Determines if the sensor is using normal or inverted logic
        /// </summary>
        DFLevelMode,
        /// <summary>
        /// Narrowband sensor activation (Some models may require it before using)
        /// </summary>
        NarrowbandSensor,
        /// <summary>
        /// 36-2-2-2 flywheel
        /// </summary>
        Mode_36_2_2_2,
        Mode_32_2_1,
        /// <summary>
        /// 36-3 flywheel
        /// </summary>
        Mode_36_3,
    }

    public enum OptionStruct4 : byte
    {
        CkpOnDh5,
        /// <summary>
        /// DF sensor on the DNO input
        /// </summary>
        DfOnDno,
        /// <summary>
        /// Enable launch control feature
        /// </summary>
        LaunchEnable,
        /// <summary>
        /// Flat-shift feature
        /// </summary>
        FlatShiftEnable,
        /// <summary>
        /// Traction control
        /// </summary>
        TractionEnable,
        /// <summary>
        /// Automatic transmission fully manual gear control
        /// </summary>
        ATManualGearEnable,
        /// <summary>
        /// Anti-lag controller on/off
        /// </summary>
        AntiLagEnable,
        /// <summary>
        /// Traction control for all wheel drive
        /// </summary>
        TractionAwd,
    }

    public enum OptionStructDouble : byte
    {
        FlexFuel,
        /// <summary>
        /// Enable PWM regime of a certain Bank Injectors
        /// </summary>
        InjPwmEnable,
        LambdaAdaptation,
        FixedFuelPressure,
        FuelPTCorr,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct
    {
        /// <summary>
        /// Количество цилиндров: 4, 5, 6, 8
        /// </summary>
        public byte CylCount;

        /// <summary>
        /// Общее количество зубьев
        /// </summary>
        public byte DPKV_TOTAL;

        /// <summary>
        /// Отсутствующие зубья
        /// </summary>
        public byte DPKV_NO;

        /// <summary>
        /// Поправка УОЗ при пуске for 1..3 cyl
        /// </summary>
        public sbyte DpkvPuskCorr;

        /// <summary>
        /// Поправка нуля датчика положения ВМТ
        /// </summary>
        public sbyte NullAngleCorr;

        public OptionStruct Option;

        /// <summary>
        /// Дополнительные опции 2
        /// </summary>
        public OptionStruct2 Option2;

        /// <summary>
        /// Дополнительные опции 3
        /// </summary>
        public OptionStruct3 Option3;

        /// <summary>
        /// Сдвиг картерного сигнала относительно впускного
        /// </summary>
        public byte CylShift;

        public sbyte VoltageCalibration;

        /// <summary>
        /// Объём двигателя, 0.1л
        /// </summary>
        public byte EngineDisplacement;

        /// <summary>
        /// Зарезервированы
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] free;

        /// <summary>
        /// Зона регулирования ДПДЗ в об/мин
        /// </summary>
        public byte IdleRegulatorRange;

        /// <summary>
        /// Число выходов катушек зажигания (2, 3 или 4)
        /// </summary>
        public byte StrobCoilNum;

        /// <summary>
        /// Мин. позиция ДПДЗ при 60°C
        /// </summary>
        public byte IdleMinPos60;

        /// <summary>
        /// Регулятор холостого хода: Уменьшение УОЗ при росте оборотов
        /// </summary>
        public byte IdleAngleCorrSpeed;

        /// <summary>
        /// Инверсия сигналов на входах
        /// </summary>
        public TDigitalInputInversionMask DigitalInputInversionMask;

        public byte LambdaIdleSpeed;

        public ushort TPS_0;

        /// <summary>
        /// Широкополосный датчик £, 0.00v
        /// </summary>
        public byte Lambda_0v;

        public byte Lambda_5v;

        public ushort MapMul;

        public byte IdlePickupAddPos;

        /// <summary>
        /// quarter step, 528 seems to be too much
        /// </summary>
        public byte IdleMaxStepCount;

        /// <summary>
        /// TMainCalcMode
        /// </summary>
        public byte MainCalcMode;

        /// <summary>
        /// Ручная позиция ДПДЗ
        /// </summary>
        public byte IdleManualPos;

        /// <summary>
        /// ПИД регулятора холостого хода - Пропорциональный параметр (Kp)
        /// </summary>
        public byte IdleKp;

        /// <summary>
        /// ПИД регулятора холостого хода - Интегральный параметр (Ki)
        /// </summary>
        public byte IdleKi;

        /// <summary>
        /// ПИД регулятора холостого хода - Дифференциальный параметр (Kd)
        /// </summary>
        public byte IdleKd;

        /// <summary>
        /// Мин. позиция ДПДЗ при 0°C
        /// </summary>
        public byte IdleMinPos0;

        public byte TcsMinThrottleHiLoad;

        /// <summary>
        /// Множитель ДАД
        /// </summary>
        public byte MapScale;

        public byte GasPAvg;

        /// <summary>
        /// Угол при ограничении оборотов [°]
        /// </summary>
        public byte RpmLimitAdvance;

        /// <summary>
        /// ПИД лямбда регулятора - П значение
        /// </summary>
        public byte LambdaKp;

        /// <summary>
        /// ПИД лямбда регулятора - И значение
        /// </summary>
        public byte LambdaKi;

        /// <summary>
        /// ПИД лямбда регулятора - Д значение
        /// </summary>
        public byte LambdaKd;

        /// <summary>
        /// Опции 4
        /// </summary>
        public OptionStruct4 Option4;

        /// <summary>
        /// 0- minimal possible 1- for injectors connected from + injection, 2- 1 pulse per 2 ign for distributed fuel systems
        /// </summary>
        public byte InjPhaseMode;

        public sbyte IntakeOpenAngle;

        public byte IntakeCloseAngle;

        /// <summary>
        /// Полный ход положения ДПДЗ
        /// </summary>
        public ushort TPS_100;

        /// <summary>
        /// Широкополосный датчик £, 0.25v
        /// </summary>
        public byte Lambda_25v;

        public byte IatCorrPercent;

        /// <summary>
        /// Ограничитель оборотов: Обороты включения во время подачи топлива
        /// </summary>
        public short RpmLimitFuelOn;

        public byte PhaseInput;

        /// <summary>
        /// Положение ДПДЗ при 0%
        /// </summary>
        public byte DbwTps2_0;

        /// <summary>
        /// Положение ДПДЗ при 100%
        /// </summary>
        public byte DbwTps2_100;

        public byte DfRefCount;

        public byte DbwPosAvgSpeed;

        public byte NarrowbandStep;

        /// <summary>
        /// Калибровка спидометра(x10), Имп/км
        /// </summary>
        public ushort SpeedCalibration1;

        /// <summary>
        /// VSS#2 calibration (x10), Имп/км
        /// </summary>
        public ushort SpeedCalibration2;

        /// <summary>
        /// Поправка вирт. ДАД
        /// </summary>
        public short MapAdd;

        public byte DbwNonLinearity;

        public byte DbwIdleRange;

        /// <summary>
        /// Компенсация резких скачков ДАД
        /// </summary>
        public byte MapAvg;

        /// <summary>
        /// Undefined for a while
        /// </summary>
        public byte ____free;

        /// <summary>
        /// Tcs Trottle Controller Kp
        /// </summary>
        public byte TcsTrottleKp;

        /// <summary>
        /// Tcs Trottle Controller Ki for TPS Close, Ti [s] = Ki ^ 2 / 10
        /// </summary>
        public byte TcsTrottleKiClose;

        /// <summary>
        /// TCS angle retard closed loop ratio
        /// </summary>
        public byte TcsAngleRetardRatio;

        /// <summary>
        /// TCS angle retard max value
        /// </summary>
        public byte TcsAngleMaxRetard;

        /// <summary>
        /// TCS min enable speed delta
        /// </summary>
        public byte TcsSlipSpeedMin;

        /// <summary>
        /// TCS max limited speed delta
        /// </summary>
        public byte TcsSlipSpeedMax;

        /// <summary>
        /// IAC acceleration angle correction [%]
        /// </summary>
        public byte IdleAngleAccelCorr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public TDisplay8x2Options[] Display8x2Options;

        public byte IdlePickupAddRpm;

        public byte TcsMinThrottleLoLoad;

        public ushort IdleACRpm;

        public ushort IdleMovingRpm;

        /// <summary>
        /// Обороты, при которых отключается защита маслом
        /// </summary>
        public ushort OilProtRpm;

        /// <summary>
        /// ДПДЗ режим AC: Увеличить обороты, когда AC является [об/мин]
        /// </summary>
        public byte IdleCorrACOn;

        public byte IdleCorrACOff;
        public byte IdleCorrATOn;
        public byte IdleCorrATOff;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct2
    {
        /// <summary>
        /// Дистрибьютерное зажигание, начальная частота, 1 Гц
        /// </summary>
        public byte DD_Freq1;

        /// <summary>
        /// Дистрибьютерное зажигание, Порог перехода импульсов с разных катушек.
        /// </summary>
        public byte DD_Treshold;

        /// <summary>
        /// Дистрибьютерное зажигание, Уровень ДАД, выше которой производится коррекция
        /// </summary>
        public byte DD_Level;

        /// <summary>
        /// Distributed Spark offset, max
        /// </summary>
        public byte DD_MaxRetard;

        /// <summary>
        /// Distributed Spark offset, per step
        /// </summary>
        public byte DD_RetardStep;

        /// <summary>
        /// Distributed Spark offset, release step
        /// </summary>
        public byte DD_RecoveryStep;

        /// <summary>
        /// CylMask
        /// </summary>
        public byte ____DD_CylSwitchMask;

        /// <summary>
        /// Opening time for max width, 0.1ms
        /// </summary>
        public byte InjPwmOpenTime;

        public byte TipInRetardDeadband;

        /// <summary>
        /// 100/255 = 39%
        /// </summary>
        public byte InjPwmHoldDuty;

        public byte OilProtP;

        /// <summary>
        /// Switch over from benzin to gas in degrees.
        /// </summary>
        public sbyte GasSwitchoverT;

        /// <summary>
        /// Нагрев воздуха для регулировки Т впуска
        /// </summary>
        public byte AirHeatingRatio;

        public byte ___GasPhhTreshold;

        public ushort CrankRpm;

        /// <summary>
        /// Температура для "холодного" состояния для микширования таблиц
        /// </summary>
        public sbyte ColdEngineTemp;

        /// <summary>
        /// Температура выключения при перегреве
        /// </summary>
        public sbyte OverheatTemp;

        /// <summary>
        /// CLT percent to enable boost control
        /// </summary>
        public byte BoostCltLimit;

        public byte _BoostKi;

        public byte DD_Freq2;

        /// <summary>
        /// VVT-1+2 enabling delay
        /// </summary>
        public byte __VvtEnableDelay;

        /// <summary>
        /// Критичная температура масла
        /// </summary>
        public byte OilTMax;

        public sbyte InjBank2IdleCorr;

        public sbyte InjBank2LoadCorr;

        public ushort DD_FreqSwitchPeriod;

        public ushort __RpmLimit2Period;

        /// <summary>
        /// Dynamic Tip In retard time, ms
        /// </summary>
        public byte TipInRetardDuration;

        public byte InputFuncInversionMask;

        /// <summary>
        /// Lambda heating time, ms
        /// </summary>
        public byte LambdaHeatingTime;

        public byte __Vvt1AngleCorrLevel;

        public ushort AntiSlipRpmRiseSpeed;

        public ushort __RpmLimit3Period;

        /// <summary>
        /// Температура масла, при которой все прогрето
        /// </summary>
        public byte OilTMin;

        public byte ___Vvt1VeCorrLevel;

        /// <summary>
        /// VVT-1+2 enabling temperature
        /// </summary>
        public sbyte __VvtEnableTemp;

        /// <summary>
        /// Dynamic Tip In retard instant level
        /// </summary>
        public byte TipInRetardLevel;

        /// <summary>
        /// Flags for closed loop EGT control
        /// </summary>
        public byte EgtBoostLimit;

        public byte EgtBoostLimitRangeLo;

        /// <summary>
        /// Конец зоны закрытого контура управления
        /// </summary>
        public byte EgtBoostLimitRangeHi;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] __free;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TPwmSettings[] PwmSettings;

        /// <summary>
        /// Минимальное давление при включении регулятора наддува
        /// </summary>
        public byte BoostOffPressure;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] TriggerFunc;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] AnalogFunc;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] InputFunc;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct3
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TOutputSettings[] OutputSettings;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct4
    {
        public byte RailSwitchMode;

        /// <summary>
        /// Boost control options bitmask. Special options for a new boost regulator.
        /// </summary>
        public TBoostOptions BoostOption;

        /// <summary>
        /// Enable anti lag when throttle pressed more than this value on overrun
        /// </summary>
        public byte AntiLagThrottleOpen;

        public byte AngleAccelCorrSmoothZone;

        public byte AngleAccelCorrSmoothValue;

        public ushort OilPMul;
        public short OilPAdd;

        /// <summary>
        /// Length of active anti lag mode if anti lag input was active for enough time
        /// </summary>
        public byte AntiLagDuration;

        public byte AntiLagSparkCut;

        /// <summary>
        /// Target RPM
        /// </summary>
        public ushort AntiLagRpm;

        /// <summary>
        /// Additional angle
        /// </summary>
        public sbyte AntiLagAngle;

        /// <summary>
        /// If lambda enabled additional fuel add in percents
        /// </summary>
        public byte AntiLagLambdaMul;

        /// <summary>
        /// ПИД контроллер наддува PID - Kp
        /// </summary>
        public byte BoostKp;

        /// <summary>
        /// ПИД контроллер наддува PID - Ki
        /// </summary>
        public byte BoostKi;

        /// <summary>
        /// ПИД контроллер наддува PID - Kd
        /// </summary>
        public byte BoostKd;

        /// <summary>
        /// Boost control spoll active if Tps is escalating with this speed %/scan
        /// </summary>
        public byte BoostSpoolRatio;

        public sbyte BoostSpoolAngleAdj;

        public sbyte BoostSpoolVeCorr;

        /// <summary>
        /// Ручная позиция PWM
        /// </summary>
        public byte PwmManualPos;

        /// <summary>
        /// PWM множитель оборотов 0-10.0
        /// </summary>
        public byte PwmRpmMult;

        /// <summary>
        /// PWM множитель скорости 0-10.0
        /// </summary>
        public byte PwmSpeedMult;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] GearRatio;

        /// <summary>
        /// Launch control target
        /// </summary>
        public ushort LaunchRpm;

        /// <summary>
        /// Launch control boost limit during active stage
        /// </summary>
        public byte LaunchBoostLimit;

        /// <summary>
        /// Launch control angle at 0 RPM. Real Advance = [S16]IgnLimits.MaxAdvance - this value
        /// </summary>
        public sbyte LaunchInitialAngle;

        /// <summary>
        /// Launch control angle rise grads per 10 second
        /// </summary>
        public byte LaunchAngleRiseSpeed;

        /// <summary>
        /// Flat-shift Опорные обороты
        /// </summary>
        public ushort FlatShiftRpm;

        /// <summary>
        /// Flat-shift activation angle at 0 RPM. Real Advance = [S16]IgnLimits.MaxAdvance - this value
        /// </summary>
        public sbyte FlatShiftInitialAngle;

        /// <summary>
        /// Flat-shift angle recovery speed in grads per 10 second
        /// </summary>
        public byte FlatShiftAngleRiseSpeed;

        public byte PhhRpmOff;

        public byte PhhRpmOn;

        public byte IdleAfterStartPosAdd0;

        /// <summary>
        /// Idle position additional percents at 60 degrees
        /// </summary>
        public byte IdleAfterStartPosAdd60;

        public byte PhhSpeed;

        public byte PhhDelayHi;

        public byte PhhDelayLo;

        /// <summary>
        /// Disables distributed ignition: 0 - Never, 255 - Always
        /// </summary>
        public byte DD_IgnoreMapLevel;

        /// <summary>
        /// Engine Braking Fuel Cut-Off correction
        /// </summary>
        public byte EngineBrakingReduction;

        /// <summary>
        /// Launch control Disable speed
        /// </summary>
        public byte LaunchOffSpeed;

        /// <summary>
        /// Flat-shift boost limit in kPa
        /// </summary>
        public byte FlatShiftBoostLimit;

        /// <summary>
        /// Boost back pressure limit
        /// </summary>
        public byte BoostBackPLimitHi;
        public byte BoostBackPLimitLo;

        /// <summary>
        /// Range of valve displacement in percents with PWM output 3D map.
        /// </summary>
        public byte BoostSolenoidRangeMin;
        public byte BoostSolenoidRangeMax;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] CylOrder;

        public byte IdleStartPos;

        /// <summary>
        /// idle start position additional percents when cold.
        /// </summary>
        public byte IdleStartPosColdAdd;

        public TVvtChannelSettings Vvt1;

        public TVvtChannelSettings Vvt2;

        /// <summary>
        /// Obshchie nastroiki VVT
        /// </summary>
        public TVvtSettings VvtSettings;

        /// <summary>
        /// Tcs Slip Controller Target Range
        /// </summary>
        public byte TcsTargetSlipMin;
        public byte TcsTargetSlipMax;

        /// <summary>
        /// Tcs Trottle Controller Ki for TPS Open, Ti [s] = Ki ^ 2 / 10
        /// </summary>
        public byte TcsTrottleKiOpenMin;
        public byte TcsTrottleKiOpenMax;

        public ushort BackPMul;
        public short BackPAdd;
        public byte BackPAvg;

        /// <summary>
        /// Launch control Enable Spark Cut
        /// </summary>
        public byte LaunchSparkCut;

        /// <summary>
        /// Roll launch anti lag control angle at 0 RPM. Real Advance = [S16]IgnLimits.MaxAdvance - this value
        /// </summary>
        public sbyte RollLaunchAngle;

        /// <summary>
        /// Enable Spark Cut during roll launch AntiLag
        /// </summary>
        public byte RollLaunchSparkCut;

        /// <summary>
        /// If lambda enabled additional fuel add in percents during roll launch AntiLag
        /// </summary>
        public byte RollLaunchLambdaMul;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct5
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TOutputSettings[] OutputSettings2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct6
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public TProgPwmOptions[] ProgPwmOptions;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] _free;

        /// <summary>
        /// Spark pass for roll launch control
        /// </summary>
        public byte RollLaunchSparkPass;

        /// <summary>
        /// Spark pass for launch control
        /// </summary>
        public byte LaunchSparkPass;

        /// <summary>
        /// Spark pass for Anti Lag system
        /// </summary>
        public byte AntiLagSparkPass;

        public byte PwmFanTempLo;

        public byte PwmFanTempHi;

        public byte PwmFanSpeedLo;

        public byte PwmFanSpeedHi;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct7
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ATGearSolenoids;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] _free;

        /// <summary>
        /// Time after engaging a gear with reduced spark
        /// </summary>
        public byte ATAfterShiftDelay;

        /// <summary>
        /// Targe gear in sequental mode (0 means N)
        /// </summary>
        public byte ATManualGear;

        /// <summary>
        /// Delay after closing Lockup Solenoid
        /// </summary>
        public byte ATLockupDelay;

        /// <summary>
        /// Minimum time after engaging gear before Lockup and unlocks Shifting
        /// </summary>
        public byte ATLockToShift;

        public sbyte ATLockTemp;
        public byte ATLockGear;
        public byte ATLockSpeedMin;
        public byte ATLockSpeedMax;
        public byte ATLockMapMin;
        public byte ATLockMapMax;

        public byte ATRetardEngagingD;

        /// <summary>
        /// Shifting spark retard scale from interrupting 0 to 100%
        /// </summary>
        public byte ATAngleRetardShiftingMin;
        public byte ATAngleRetardShiftingMax;

        /// <summary>
        /// Reduce spark after engaging a gear
        /// </summary>
        public byte ATRetardDuration;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ATGearSpeedMin;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ATGearSpeedMax;

        public byte ATBoostRetardShiftingMin;
        public byte ATBoostRetardShiftingMax;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStruct8
    {
        public TOptionGas OptionGas;

        public byte AirChargeBlendSpeed;

        public TEgr Egr;
        public TPwm3D Pwm3D;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamStructDouble
    {
        public sbyte InjCorrMult;

        public sbyte InjCorrAdd;

        /// <summary>
        /// Extended ignition timing slow retard value 0-15 degr
        /// </summary>
        public byte IgnExtRetardLightLoad;

        /// <summary>
        /// Extended ignition timing slow retard value 0-15 degr
        /// </summary>
        public byte IgnExtRetardFullLoad;

        public byte __IdleColdStartAddPos;

        /// <summary>
        /// Температура закрытого контура датчика кислорода
        /// </summary>
        public sbyte OpenLoopClt;

        public byte OpenLoopMapHi;

        public byte OpenLoopMapLo;

        public sbyte _free;

        public byte InjPerCylCorrByMap0;

        public byte InjPerCylCorrByMap100;
        public byte IgnPerCylCorrByMap0;
        public byte IgnPerCylCorrByMap100;

        public byte CrankColdEnrich;

        public sbyte CrankInjCorr;

        public byte AfterStartEnrichLevel;

        public byte _TransientMapSlope;

        public sbyte _free1;

        public ushort InjectorSize;

        /// <summary>
        /// In us
        /// </summary>
        public byte MinInjTime;

        public byte LambdaLimitValue;

        public sbyte LambdaLimitTemp;

        /// <summary>
        /// Target lambda for methanol injection
        /// </summary>
        public byte MethanolTargetLambda;

        public OptionStructDouble OptionD;

        public byte BoostIatLimitMin;

        public byte BoostIatLimitMax;

        public byte FuelLevel0;

        /// <summary>
        /// Fuel level at maximum
        /// </summary>
        public byte FuelLevel100;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] free;

        public sbyte EgtEnrich;

        public byte EgtEnrichRangeLo;

        public byte EgtEnrichRangeHi;

        /// <summary>
        /// Boost Dbw pressure limiter set to 0 to disable
        /// </summary>
        public byte BoostDbwLimit0;

        public byte BoostDbwLimit100;

        public byte CutOffOverboost;

        public byte CutOffLambdaError;

        public byte CutOffLambdaPressure;

        public byte CutOffInjDuty;

        public byte AfterStartEnrichDuration;

        public TTransient Transient;
        public ushort FuelPMul;
        public short FuelPAdd;
        public byte FuelPAvg;
        public ushort FuelWorkingPressure;
        public ushort FuelPhhTreshold;
    }

    public enum TATRangeSelector : int
    {
        atrsN,
        atrsR,
        atrsD,
        atrs3,
        atrs2,
        atrs1,
        atrsS,
        atrsM
    }

    public enum TATSolenoid : int
    {
        atslnN,
        atslnR,
        atsln1,
        atsln2,
        atsln3,
        atsln4,
        atsln5,
        atsln6,
        atslnCount
    }

    public enum TATState : byte
    {
        PartLock,
        FullLock,
        Shifting,
        Retard,
        __free,
        Selector,
    }

    public enum TAnalogFunctionList : int
    {
        /// <summary>
        /// Выключить вход
        /// </summary>
        afOff,
        afAcPressure,
        /// <summary>
        /// TPS2 - второй датчик положения ДПДЗ
        /// </summary>
        afTps2,
        /// <summary>
        /// B.PRESS - контрольный датчик давления
        /// </summary>
        afBackPressure,
        /// <summary>
        /// TFUEL - датчик температуры топлива
        /// </summary>
        afFuelTemperature,
        /// <summary>
        /// TAB.SW - датчик переключения для разных настроек
        /// </summary>
        afTableSwitch,
        afAutoStart,
        /// <summary>
        /// Датчик ДАД
        /// </summary>
        afMapSensor,
        /// <summary>
        /// TOIL - датчик температуры масла
        /// </summary>
        afOilTemperature,
        /// <summary>
        /// Датчик температуры ОЖ
        /// </summary>
        afClt,
        /// <summary>
        /// TAIR - датчик температуры всасываемого воздуха
        /// </summary>
        afIat,
        /// <summary>
        /// RMAF - датчик расхода воздуха
        /// </summary>
        afAfsSensor,
        /// <summary>
        /// OIL.P - контрольный датчик давления масла
        /// </summary>
        afOilPressure,
        /// <summary>
        /// MAP ограничения
        /// </summary>
        afBoostLimiter,
        /// <summary>
        /// TATF - температура AT жидкости
        /// </summary>
        afATTemperature,
        /// <summary>
        /// FUELL - показания уровня топлива в баке
        /// </summary>
        afFuelLevel,
        /// <summary>
        /// EGR.POS - датчик положения клапана EGR
        /// </summary>
        afEgrPos,
        /// <summary>
        /// P.FUEL1 - датчик давления топлива (1е внешнее сопло)
        /// </summary>
        afFuelP1,
        afFuelP2,
        /// <summary>
        /// Lambda 2 - второй датчик лямбды
        /// </summary>
        afLambda2,
        /// <summary>
        /// Количество функций
        /// </summary>
        afCount
    }

    public enum TAnalogInputNames : int
	{
		/// <summary>
		/// Напряжения на входах и выходе
		/// </summary>
		aiAn1, aiAn2, aiAn3, aiAn4, aiAn5, aiAn6, aiAn7, aiAn8, aiAn9, aiAn10,
		/// <summary>
		/// Число входов
		/// </summary>
		aiCount
	}

    public enum TBoostOptions : byte
    {
        /// <summary>
        /// Boost correction of DBW opening during boost control spool, percents
        /// </summary>
        TpsCorr,
        GearCorr,
        IatCorr,
        BackPressure,
        PartLoadOff,
        /// <summary>
        /// Advanced Closed Loop mode, where the system constantly keeps the requested pressure under all operating conditions
        /// </summary>
        AdvWgControl,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCommonPacket
    {
        public byte Length;
        public byte Type;
        public byte Arg1;
        public byte Arg2;
    }

    public enum TDbwCmd : int
    {
        /// <summary>
        /// Чтение настроек
        /// </summary>
        dbwcmdReadSettings,
        /// <summary>
        /// Запись настроек
        /// </summary>
        dbwcmdWriteSettings,
        /// <summary>
        /// Авто калибрация всех параметров
        /// </summary>
        dbwcmdCalibrateAll,
        dbwcmdReadExtStatus,
        /// <summary>
        /// Запуск устройства
        /// </summary>
        dbwcmdBootStart,
        /// <summary>
        /// Запись блока данных
        /// </summary>
        dbwcmdBootWriteBlock,
        /// <summary>
        /// Число кодов
        /// </summary>
        dbwcmdCount,
    }

    public enum TDigitalInputInversionMask : byte
    {
        Dno,
        Dh1, Dh2, Dh3, Dh4, Dh5
    }

    public enum TDispValueId : int
    {
        dvTripFuelCons = 0x40,
        dvCurrFuelCons = 0x41,
        dvTripDist = 0x42,
        dvTripFuel = 0x43,
        dvLambda = 0x44,
        dvLambdaCorr = 0x45,
        dvVoltage = 0x46,
        dvBoost = 0x47,
        dvFuelGauge1 = 0x80,
        dvFuelGauge2 = 0x81,
        dvBoostGauge1 = 0x82,
        dvBoostGauge2 = 0x83
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDisplay8x2Options
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Option;
    }

    public enum TEcuCommonValues : int
    {
        cvOff,
        cvRpm,
        cvTps,
        cvSpeed,
        cvKpa,
        cvClt,
        cvIat,
        cvEgt,
        cvOilT,
        cvAirflow,
        cvAn1,
        cvAn2,
        cvAn3,
        cvAn4,
        cvAn5,
        cvAn6,
        cvAn7,
        cvAn8,
        cvAn9,
        cvAn10,
        cvVoltage,
        cvFuelLevel,
        cvFuelP,
        cvFuelT,
        cvBackP,
        cvFuelPDif,
        ecuCommonValuesCount
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TEgr
    {
        public byte SolenoidRangeMin, SolenoidRangeMax, Pos0, Pos100, Kp, Ki, Kd, EnableDelay;
    }

    public enum TFeatures : byte
    {
        Ignition, Injection, InjPwm, Egt, Egt2, Vr2, Dbw
    }

    public enum TFlagMajor : byte
    {
        DPKV, DF, DBW, DAD, DNO, CLT, OILP, FUELP
    }

    public enum TFlagMinor : byte
    {
        Lambda, IAT, FuelT, OilT, VVT, EGR
    }

    public enum TFlagNotify : byte
    {
        TableSwitch, InjTimeLimit, Marker, AfterStartEnrich, PhasedMode, WritePending, Methanol, IdleCutoff
    }

    public enum TFlagNotify2 : byte
    {
        Launch,
        FlatShift,
        AntiLag
    }

    public enum TFlagProtection : byte
    {
        Rpm, Overboost, Lambda, InjDuty, Clt, Egt, OilT
    }

    public enum TGasSystemState : int
    {
        fsInit,
        fsPetrol,
        fsPetrolFallback,
        fsGasWaiting,
        fsGasRailFilling,
        fsGas,
    }

    public enum TInfoType : int
    {
        itEcuName,
        itLambdaAdapt,
        itOutputNames,
        itEmptyTables,
        itReadTable3d = 10,
        itReadTable2d,
        itReadTableTemp,
        itReadTableVolt,
        itReadTableLag,
        itCount
    }

    public enum TInputFunc : int
    {
        ifOff,
        ifTable12,
        ifAutoStart,
        ifACSwitch,
        ifTractionOff,
        ifDispSwitch,
        ifLaunch,
        ifAngleRetard,
        ifTpsIdleSwitch,
        ifClutch,
        ifAntiLag,
        ifATSwitch,
        ifMarker,
        ifMethanol,
        ifATSelectorR,
        ifATSelectorD,
        ifATSelector3,
        ifATSelector2,
        ifATSelector1,
        /// <summary>
        /// Режим sport transmission.
        /// </summary>
        ifATSportMode,
        /// <summary>
        /// Перейдите на более высокую передачу.
        /// </summary>
        ifATShiftUp,
        /// <summary>
        /// switching to a lower gear.
        /// </summary>
        ifATShiftDown,
        ifRollLaunch,
        ifCount
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TChipId
    {
        public byte ProductId;
        public byte BootVersion;
        public byte HardwareVersion;
        public uint Timestamp;
        public byte IgnOutputs;
        public byte IgnDrivers;
        public byte InjOutputs;
        public byte InjDrivers;
        public byte OtherOutputs;
        public TFeatures Features;
        public byte MapSensor;
        /// <summary>
        /// Other hardware features
        /// </summary>
        public byte Options;

        /// <summary>
        /// CSUM MSB
        /// </summary>
        public byte Checksum;
    }

    public enum TMainCalcMode : int
    {
        mcmSpeedDensity,
        mcmAlphaN,
        mcmAfs,
        mcmMixed
    }

    public enum TOptionGas : byte
    {
        KnockThrottleRetard, Boost3dMap
    }

    public enum TOutputIndex1 : int
    {
        oid1_A,
        oid1_B,
        oid1_C,
        oid1_D,
        oid1_L1,
        oid1_L2,
        oid1_Count
    }

    public enum TOutputIndex2 : int
    {
        oid2_H1,
        oid2_H2,
        oid2_X1,
        oid2_X2,
        oid2_X3,
        oid2_X4,
        oid2_Count
    }

    public enum TOutputLogic : int
    {
        /// <summary>
        /// Disable condition
        /// </summary>
        olOff,
        olAnd,
        /// <summary>
        /// Alternative condition: One or two conditions triggered
        /// </summary>
        olOr,
        olXor,
        /// <summary>
        /// Special alternative mode for the idle corrector
        /// </summary>
        olIdleCorr
    }

    public enum TOutputMode : int
    {
        omFuelPump = 0x80,
        omNitroMethanol,
        omKnock,
        omAirConditioner,
        omFan,
        omMainRelay,
        omStarterBlock,
        omAutoStart,
        omShowCE,
        omGasValve,
        omGasLed,
        omRail1,
        omRail2,
        omTcs,
        omButton,
        omShiftLight,
        omATS1,
        omATS2,
        omATS3,
        omATS4,
        omATConvLock,
        omLastItem
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOutputNames
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Text;
    }

    public enum TOutputOptions : byte
    {
        __free,
        /// <summary>
        /// Continuous channel operation
        /// </summary>
        MaxPower,
        /// <summary>
        /// Inverted output
        /// </summary>
        InvertOutput,
        /// <summary>
        /// Output module must be turned off if the engine is not running, for example a fuel pump
        /// </summary>
        StartedEngineOnly,
        _reserved
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOutputSettings
    {
        /// <summary>
        /// Логическая функция управления модулем
        /// </summary>
        public byte Mode;

        public byte Mode2;

        public TOutputOptions Options;
        public byte Logic;
        public short On, Off, On2, Off2;
        public byte OnDelay;
        public byte OffDelay;
    }

    public enum TOutputState : ushort
    {
        stpSTEP1,
        stpSTEP2,
        stpSTEP3,
        stpSTEP4,
        stpL1,
        stpL2,
        stpH1,
        stpH2,
        genX1,
        genX2,
        genX3,
        genX4
    }

    public enum TPacketType : int
    {
        REQ_INFO = 0,
        RES_INFO,
        /// <summary>
        /// [OUT]<para/>
		/// Arg1 - Block Start Index, 0..[PARAM#_ITEMS-1]<para/>
		/// Arg2 - Block Read Count, 0..[PARAM#_ITEMS]
		/// </summary>
        REQ_READ_PARAM = 0x10,
        RES_READ_PARAM = 0x11,
        /// <summary>
        /// [IN DATA] - [TParams...]
		/// 
		/// Arg1 - Block Start Index, 0..[PARAM#_ITEMS-1]<para/>
		/// 
		/// Arg2 - Block Read Count, 0..[PARAM#_ITEMS]
		/// </summary>
        REQ_WRITE_PARAM = 0x20,
        /// <summary>
        /// [OUT] Arg1 - block ID [TParamId], Arg2 - processed parameters
		/// </summary>
        RES_WRITE_PARAM = 0x21,
        /// <summary>
        /// [OUT DATA] Arg1 - table ID (ECU specific)
		/// </summary>
        REQ_READ_TABLE = 0x30,
        RES_READ_TABLE = 0x31,
        REQ_WRITE_TABLE = 0x40,
        RES_WRITE_TABLE = 0x41,
        /// <summary>
        /// [OUT Arg1=TInfoType, Arg2 - Value, Data - NULL]
		/// </summary>
        REQ_READ_INFO = 0x90,
        RES_READ_INFO = 0x91,
        REQ_WRITE_INFO = 0x92,
        RES_WRITE_INFO = 0x93,
        REQ_READ_LOCK = 0x94,
        RES_READ_LOCK = 0x95,
        REQ_WRITE_LOCK = 0x96,
        RES_WRITE_LOCK = 0x97,
        REQ_TEST_MODE = 0xA0,
        RES_TEST_MODE = 0xA1,
        /// <summary>
        /// [OUT]
        /// </summary>
        REQ_READ_DBW = 0xB0,
        /// <summary>
        /// [IN]
        /// </summary>
        RES_READ_DBW = 0xB1,
        /// <summary>
        /// [OUT]
        /// </summary>
        REQ_WRITE_DBW = 0xB2,
        /// <summary>
        /// [IN]
        /// </summary>
        RES_WRITE_DBW = 0xB3,
        /// <summary>
        /// Отправьте сообщение на устройство и запросите ответ.
        /// </summary>
        REQ_VERSION = 0xF0,
        /// <summary>
        /// [IN] - "inVent4", "inVent5", "DASH4Pro", "DRacer5", "V3_speed", always 8 characters
        /// </summary>
        RES_VERSION = 0xF1,
        REQ_BOOT = 0xFE,
        /// <summary>
        /// no [in] frame in this case
        /// </summary>
        RES_ERROR = 0xFF,
        REQ_FWD_PACKET = 0xC0,
        REQ_SET_LOGGER_CLOCK = 0xAE,
    }

    public enum TParamId : int
    {
        prmParam1,
        prmParam2,
        prmParam3,
        prmParam4,
        prmParam5,
        prmParam6,
        prmParam7,
        prmParam8,
        prmParamD1,
        prmParamD2,
        prmParamCount
    }

    public enum TProgPwmFlags : byte
    {
        OffA,
        OffB,
        RunningEngine,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TProgPwmOptions
	{
		public byte Param;

		public TProgPwmFlags Flag;

		/// <summary>
		/// Ключ для включения
		/// </summary>
		public short ValueA;

		/// <summary>
		/// Ключ для отключения
		/// </summary>
		public short ValueB;

		/// <summary>
		/// Нагрузка при включенном выходном сигнале
		/// </summary>
		public byte DutyA;

		/// <summary>
		/// Нагрузка с выключенным выходом
		/// </summary>
		public byte DutyB;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPwm3D
	{
		public TPwm3DOptions Options;

		/// <summary>
		/// Входные данные - 0 для DAD, 1 - для TPS
		/// </summary>
		public byte Sensor;

		public byte SolenoidRangeMin;
		public byte SolenoidRangeMax;
		public ushort Pos0;
		public ushort Pos100;
		public ushort Kp;
		public ushort Ki;
		public ushort Kd;
		public byte EnableDelay;
		public ushort Duty0;
		public ushort Duty100;
	}

	public enum TPwm3DOptions : byte
	{
		Enable
	}

	public enum TPwmOptions : byte
	{
		InvertOutput,
		_reserved
	}

	public enum TPwmOutputMode : int
	{
		pwmOff,
		/// <summary>
		/// Управление зоной холостого хода дроссельного клапана
		/// </summary>
		pwmIdle,
		/// <summary>
		/// Наддувочное давление регулятор клапана
		/// </summary>
		pwmBoost,
		/// <summary>
		/// 3D управление клапаном
		/// </summary>
		pwmTable3d,
		pwmVvt1,
		pwmVvt2,
		pwmVvt1b,
		pwmVvt2b,
		pwmAbsorber,
		pwmManual,
		/// <summary>
		/// Программируемое управление PWM выходом 1
		/// </summary>
		pwmProg1,
		/// <summary>
		/// Программируемое управление PWM выходом 2
		/// </summary>
		pwmProg2,
		pwmProg3,
		pwmProg4,
		pwmProg1x2,
		pwmProg3x4,
		pwmProgMax12,
		pwmProgMax34,
		/// <summary>
		/// Управителя линии гидравлики трансмиссии AT
		/// </summary>
		pwmATLinePressure,
		/// <summary>
		/// Зависимый от скорости автомобиля вывод
		/// </summary>
		pwmSpeed,
		/// <summary>
		/// Оборотно-зависимый выход
		/// </summary>
		pwmRpm,
		/// <summary>
		/// Программируемый выход 1 и трехмерный выход PWM
		/// </summary>
		pwmProg1Plus3d,
		/// <summary>
		/// Управление вентилятором главного радиатора
		/// </summary>
		pwmFan
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TPwmSettings
	{
        public byte Period;

        public byte Mode;
        public TPwmOptions Options;
    }

    public enum TPwmSettingsId : int
    {
        pwms1,
        pwms2,
        pwms3,
        pwms4,
        pwms5,
        pwms6,
        pwmSettingsCount
    }

    public enum TRailSwitchMode : int
	{
		rswOff,
		rswLpgAuto,
		rswByOutputSettings,
		rswWithCalibrations
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqBootloader
	{
		public byte Length;
		public byte Type;
		public uint Timestamp;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqFwdPacket
	{
		public byte Length;
		public byte Type;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
		public byte[] FwdPacket;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqReadDbw
	{
		public byte Length;
		public byte Type;
		public byte CmdId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqReadInfo
	{
		public byte Length;
		public byte Type;
		public byte InfoId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public byte[] Data;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqReadParam
	{
		public byte Length;
		public byte Type;
		public byte ParamId;
	}


}
