using System;
using System.Runtime.InteropServices;

namespace EmsProtocol_v53
{
	public enum OptionStruct : byte
	{
		DbwEnable,
		___free,
		ParallelSpark,
		AfrControl,
		TpsMapCorrEnable,
		PhasedInj,
		PhasedSpark,
		ParallelInj
	}

	public enum OptionStruct2 : byte
	{
		InvertDUI,
		EgtBoostLimit,
		PhasedStart,
		Mode_36_1,
		EnableDD,
		BoostSpoolEnable,
		BoostExtOpt,
		BoostOffPartLoad
	}

	public enum OptionStruct3 : byte
	{
		IdleStepperMode,
		RollLaunchEnable,
		DoubleInjRail,
		DFLevelMode,
		NarrowbandSensor,
		Mode_36_2_2_2,
		Mode_32_2_1,
		Mode_36_3
	}

	public enum OptionStruct4 : byte
	{
		CkpOnDh5,
		DfOnDno,
		LaunchEnable,
		FlatShiftEnable,
		TractionEnable,
		ATManualGearEnable,
		AntiLagEnable,
		TractionAwd
	}
	
	public enum OptionStructDouble : byte
	{
		FlexFuel,
		InjPwmEnable,
		LambdaAdaptation,
		FixedFuelPressure,
		FuelPTCorr
	}

	// Структура основных параметров

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStruct
	{
		public byte CylCount;                             // кол-во цилиндров
		public byte DPKV_TOTAL;                           // кол-во зубов ДПКВ
		public byte DPKV_NO;                              // отсутствующие зубы ДПКВ
		public sbyte DpkvPuskCorr;                        // поправка пуска ДПКВ
		public sbyte NullAngleCorr;                       // поправка НУЛ при калибровке
		public OptionStruct Option;
		public OptionStruct2 Option2;
		public OptionStruct3 Option3;
		public byte CylShift;
		public sbyte VoltageCalibration;
		public byte EngineDisplacement;                   // Объём двигателя литры 
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] free; 							  // резерв
		public byte IdleRegulatorRange;                   // Зона регулирования XX
		public byte StrobCoilNum;                         // Кол-во включений катушки
		public byte IdleMinPos60;                         // min Поз в XX при 60 градусах распредвала
		public byte IdleAngleCorrSpeed;                   // Множ. корр УОЗ при регулировании оборотов
		public TDigitalInputInversionMask DigitalInputInversionMask; // маска инверсии цифровых входов
		public byte LambdaIdleSpeed;                      // Холостые обороты для старта датчика
		public ushort TPS_0;                               // ДПДЗ при закрытой дроссельной заслонке
		public byte Lambda_0v;                            // Значение кислорода при 0 Вольт
		public byte Lambda_5v;                            // Значение кислорода при 5 Вольт
		public ushort MapMul;                               // Параметр калибровки ВС - множитель
		public byte IdlePickupAddPos;                     // pos добавка в XX при включении АС и т.д.
		public byte IdleMaxStepCount;                     // кол-во шагов регулятора XX
		public byte MainCalcMode;                         // режим дозирования (0-по плотности, 1-по синус, 2-по МАФ)
		public byte IdleManualPos;                        // поз регулятора XX, при выключенном двигатле на канале IAC1
		public byte IdleKp;                               // П регулятора XX
		public byte IdleKi;                               // И регулятора XX
		public byte IdleKd;                               // Д регулятора XX
		public byte IdleMinPos0;                          // min Поз в XX при закрытой ДДЗ
		public byte TcsMinThrottleHiLoad;                 // предел нар воздуха для исключ ТК
		public byte MapScale;                             // Конечное напряжение датчика давления (0-5В, 1-0-3.3В)
		public byte GasPAvg;                              // Усреднение показаний датчика давления газа
		public byte RpmLimitAdvance;                      // УОЗ для 1 ступени огр оборотов, градусы + 128
		public byte LambdaKp;                            // П ПИД регулятора лямбда
		public byte LambdaKi;                            // И регулятора лямбда
		public byte LambdaKd;                            // Д регулятора лямбда
		public OptionStruct4 Option4;
		public byte InjPhaseMode;                        // Режим синхронизации форсунок (0-обычный, 1-синхронно)
		public sbyte IntakeOpenAngle;                    // Угол, при котором открываются впускные клапана 
		public byte IntakeCloseAngle;                    // Угол, при котором закрываются впускные клапана 
		public ushort TPS_100;                            // ДПДЗ при полностью открытой ДЗ
		public byte Lambda_25v;                          // Значение кислорода при 2.5 Вольт
		public byte IatCorrPercent;                      // Коэф корр воздуха от ТВ - проценты
		public short RpmLimitFuelOn;                     // обороты срабатывания 1 ступени ограничения
		public byte PhaseInput;                          // Цифровой вход для синхронизации по фазе (235 только)
		public byte DbwTps2_0;                           // ДПДЗ-2  при закрытой ДЗ
		public byte DbwTps2_100;                         // ДПДЗ-2 при полностью открытой ДЗ
		public byte DfRefCount;                          // кол-во импульсов на оборот референса ДФА
		public byte DbwPosAvgSpeed;                      // Скорость реакции на изменения позиции ДЗ
		public byte NarrowbandStep;                      // Шаг циклического опроса узкополосного ДК
		public ushort SpeedCalibration1;                 // Калибровка скорости #1
		public ushort SpeedCalibration2;                 // Калибровка скорости #2
		public short MapAdd;                             // Смещение нуля ДАД
		public byte DbwNonLinearity;                     // Нелинейность ДПДЗ для ЭУД
		public byte DbwIdleRange;                        // Зона регулирования ХХ для ЭУД
		public byte MapAvg;                              // Плавность обновления показаний ДАД
		public byte ____free;                            // резерв
		public byte TcsTrottleKp;                        // П составляющая закрытия дроссельной заслонки
		public byte TcsTrottleKiClose;                   // И составляющая закрытия дроссельной заслонки
		public byte TcsAngleRetardRatio;                 // Соотношение закрытия ДЗ и отстрела угла
		public byte TcsAngleMaxRetard;                   // Макс отстрел угла в момент буксования
		public byte TcsSlipSpeedMin;                     // мин скорость срабатывания ТКД
		public byte TcsSlipSpeedMax;                     // макс скорость срабатывания ТКД
		public byte IdleAngleAccelCorr;					 // УОЗ от ускорения на холостом ходу
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public TDisplay8x2Options[] Display8x2Options;   // Доп опции для дисплеев 4x20 и 8x2
		public byte IdlePickupAddRpm;                    // добавка оборотов при включении кондиционера и тд
		public byte TcsMinThrottleLoLoad;                // предел нар воздуха для образования ТК
		public ushort IdleACRpm;                          // Доп Холостые обороты от АС
		public ushort IdleMovingRpm;                      // Доп Холостые обороты от включенной передачи
		public ushort OilProtRpm;                          // обороты включения защиты по минимальному давлению масла
		public byte IdleCorrACOn;						 // включение коррекции оборотов от АС
		public byte IdleCorrACOff;						// выключение коррекции оборотов от АС
		public byte IdleCorrATOn;						// включение коррекции оборотов от АТ
		public byte IdleCorrATOff;                      // выключение коррекции оборотов от АТ
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStruct2
	{
		public byte DD_Freq1;                            // Частота ДД не выше этих оборотов
		public byte DD_Treshold;                         // Момент срабатывания ДД
		public byte DD_Level;                            // сила срабатывания ДД
		public byte DD_MaxRetard;                        // максимум выгорания ДД
		public byte DD_RetardStep;                       // шаг выгорания ДД
		public byte DD_RecoveryStep;                     // шаг восстановлени ДД
		public byte DD_CylSwitchMask;                     // выгорание ДД по цилиндрам
		public byte InjPwmOpenTime;                      // Время открытого состояния форсунки при ШИМ управлении
		public byte TipInRetardDeadband;                 // УОЗ-, минимальное увеличение ТПС за цикл при включенном tipin
        public byte InjPwmHoldDuty;                      // Закрывающий ШИМ 
        public byte OilProtP;                            // мин дав масла ниже этого порога - защита
		public sbyte GasSwitchoverT;                     // переключать на газ только если Тхл > ...
		public byte AirHeatingRatio;                     // Коэф нагрева воздуха ДАД (30% - оптимум)
        public byte ___GasPhhTreshold;                   // порог жгучей смеси в ПГГ
        public ushort CrankRpm;                           // порог детектирования вращения двигателя для горячих запусков
        public sbyte ColdEngineTemp;                     // температура переключения на холодный двигатель
		public sbyte OverheatTemp;                       // Порог срабатывания защиты по перегреву двигателя
		public byte BoostCltLimit;                       // Порог быстрого закрытия регулятора буста
		public byte _BoostKi;							 // И регулятора наддува
		public byte DD_Freq2;                            // Частота ДД не ниже этих оборотов
		public byte __VvtEnableDelay;                    // Задержка включения ФРГ после пуска, сек (устарело)
		public byte OilTMax;                             // максимальная температура масла. Если масло горячее - срабатывает защита
		public ushort __RpmLimitPeriod;                   // период циклов (1-64) для 2 ступени ограничения
		public ushort DD_FreqSwitchPeriod;                // минимальное время между переключениями частоты ДД
		public ushort __RpmLimit2Period;                  // период циклов (1-64) для 3 ступени ограничения
		public byte TipInRetardDuration;                 // Длительность воздействия выгорания ДД при включенном наддуве
        public byte InputFuncInversionMask;              // Инверсия входов управления функциями
        public byte LambdaHeatingTime;                   // Время (циклы) после пуска для инициализации УДК-2
        public byte __Vvt1AngleCorrLevel;                // Коррекция угла для фаз включения наддува
        public ushort AntiSlipRpmRiseSpeed;              // макс рост оборотов за такт для включения TCD
        public ushort __RpmLimit3Period;                  // период циклов (1-64) для 4 ступени ограничения
        public byte OilTMin;                             // Порог срабатывания защиты по низкой температуре масла
		public byte ___Vvt1VeCorrLevel;                  // Коррекция VE для фаз включения наддува
		public sbyte __VvtEnableTemp;                    // Температура захода ФРГ на рабочий режим (устарело)
		public byte TipInRetardLevel;                    // Tip-in УОЗ -
        public byte EgtBoostLimit;                       // Порог срабатывания выгорания ДД по Тотработки
		public byte EgtBoostLimitRangeLo;                // Порог снижения дельты ДД по Тотработки
		public byte EgtBoostLimitRangeHi;                // Порог включения
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] __free;							  // резерв
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public TPwmSettings[] PwmSettings;               // Канал выхода ШИМ
		public byte BoostOffPressure;                    // Давление ресивера отключения наддува по ДАД
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public byte[] TriggerFunc;                       // Назначение каналов датчика гонок
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public byte[] AnalogFunc;                        // Назначение каналов АЦП
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] InputFunc;                         // Назначение цифровых входов
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStruct3
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public TOutputSettings[] OutputSettings; // настройки выходных сигналов
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStruct4
	{
		public byte RailSwitchMode;                      // режим работы вкладки рампы газа
		public byte __GasSwitchoverRpm;                  // обороты переключения на газ
		public byte AntiLagThrottleOpen;                 // позиция ДЗ на которой включается анти-лаг
		public byte AngleAccelCorrSmoothZone;            // Упреджение угла зависящее от ускорения
		public byte AngleAccelCorrSmoothValue;           // Упреджение угла зависящее от ускорения
		public ushort OilPMul;                            // Параметры калибровки датчика давления масла
		public short OilPAdd;                            // Параметры калибровки датчика давления масла
		public byte AntiLagDuration;                     // длительность антилага
		public byte AntiLagSparkCut;                     // кол-во пропусков искры
		public ushort AntiLagRpm;                         // Обороты включения анти-лаг
		public sbyte AntiLagAngle;                       // УОЗ анти лаг
		public byte AntiLagLambdaMul;                    // Лямбда анти-лаг
		public byte BoostKp;                             // П регулятора наддува
		public byte BoostKi;                             // И регулятора наддува
		public byte BoostKd;                             // Д регулятора наддува
		public byte BoostSpoolRatio;                     // Коэф динамического обеднения смеси, а то богатая из-за турбоямы
		public sbyte BoostSpoolAngleAdj;                 // Корр угла зажигания в периоде отстрела буста
		public sbyte BoostSpoolVeCorr;                   // корр VE в периоде отстрела буста
		public byte PwmManualPos;                        // позиция канала выхода ШИМ в ручном режиме
		public byte PwmRpmMult;                          // множитель ШИМ от оборотов
		public byte PwmSpeedMult;                        // множитель ШИМ от скорости
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[] GearRatio;                         // передаточные отношения коробки передач
		public ushort LaunchRpm;                          // обороты включения старта с места
		public byte LaunchBoostLimit;                    // давление буста на старт с места
		public sbyte LaunchInitialAngle;                 // угол зажигания на возрастающей границе
		public byte LaunchAngleRiseSpeed;                // скорость увеличения угла за такт
		public ushort FlatShiftRpm;                       // обороты включения плоского старта
		public sbyte FlatShiftInitialAngle;              // угол зажигания на возрастающей границе при плоском старте
		public byte FlatShiftAngleRiseSpeed;             // скорость увеличения угла за такт при плоском старте
		public byte PhhRpmOff;				             // макс обороты ПГГ			
		public byte PhhRpmOn;                            // обороты включения ПГГ
		public byte IdleAfterStartPosAdd0;               // добавка поз в ХХ после пуска с ТВ=0 (80=4градуса)
		public byte IdleAfterStartPosAdd60;              // добавка поз в ХХ после пуска с ТВ=60 (80=4градуса)
		public byte PhhSpeed;                            // скорость отстрела позиции ПГГ	
		public byte PhhDelayHi;                          // задержка срабатывания датчика ПГГ при опрокидывании
		public byte PhhDelayLo;                          // задержка срабатывания датчика ПГГ при восстановлении
		public byte DD_IgnoreMapLevel;                   // Сброс ДД на мягких режимах, если угол > 0 (КПа), 255 - выкл.
		public byte EngineBrakingReduction;              // Обрезание позиции ДЗ при сбросе газа на высоких оборотах (0-100, 0=max)
		public byte LaunchOffSpeed;                      // скорость отключения старта с места
		public byte FlatShiftBoostLimit;                 // давление буста при плоском старте
		public byte BoostBackPLimitHi;                   // Верхний порог писка предохранительного клапана
		public byte BoostBackPLimitLo;                   // Нижний порог писка предохранительного клапана
		public byte BoostSolenoidRangeMin;               // Диапазон сигнала для соленоида наддува - МИН
		public byte BoostSolenoidRangeMax;               // Диапазон сигнала для соленоида наддува - МАКС
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] CylOrder;                           // Порядок цилиндров
		public byte IdleStartPos;
		public byte IdleStartPosColdAdd;

		public TVvtChannelSettings Vvt1;
		public TVvtChannelSettings Vvt2;
		public TVvtSettings VvtSettings;

		public byte TcsTargetSlipMin;                    // минимальное целевое буксование для TCS
		public byte TcsTargetSlipMax;                    // максимальное целевое буксование для TCS
		public byte TcsTrottleKiOpenMin;                 // Минимальное Ki для возврата ТД в исходную позицию
		public byte TcsTrottleKiOpenMax;                 // Максимальное Ki для возврата ТД в исходную позицию

		public ushort BackPMul;                          // коэфициент для формулы, преобразующей напр. с AIN8 -4бар
		public short BackPAdd;                           // смещение для формулы, преобразующей напр. с AIN8 -4бар
		public byte BackPAvg;                            // коэфициент плавности для -4бар

		public byte LaunchSparkCut;					    // Пропуск искр при старте с места
		public sbyte RollLaunchAngle;                   // Угол зажигания для Роллинг Старта
		public byte RollLaunchSparkCut;                 // Отсечка зажигания для Роллинг Старта
		public byte RollLaunchLambdaMul;                // Обеднение лямбда для Роллинг Старта
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStruct5
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public TOutputSettings[] OutputSettings2; // настройки выходных сигналов (дополнительные)
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStruct6
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public TProgPwmOptions[] ProgPwmOptions;    // Каналы выхода ШИМ в режиме XTM
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public byte[] _free;                         // резерв
		public byte RollLaunchSparkPass;            // кол-во пропусков искр в такте рэл в раунде 2
		public byte LaunchSparkPass;                // кол-во пропусков искр в такте старта в раунде 2
		public byte AntiLagSparkPass;				// кол-во пропусков искр в такте анти-лаг в раунде 2
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStruct7
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		public byte[] ATGearSolenoids; // таблица включения соленоидов в разных передачах
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] _free;		 // резерв
		public byte ATAfterShiftDelay;   // задержка после переключения передачи (DELAY AFTER SH)
		public byte ATManualGear;        // положение передачи в ручном режиме
		public byte ATLockupDelay;       // задержка подачи блокировки гидротрансформатора
		public byte ATLockToShift;       // разрешить подавать блокировку только при переключении передач
		public sbyte ATLockTemp;		 // порог срабатывания блокировки гидротрансформатора по темп
		public byte ATLockGear;          // Передача в которой подается блокировка гидротрансформатора
		public byte ATLockSpeedMin;      // Нижний порог скорости для включения подачи блокировки гидротрансформатора
		public byte ATLockSpeedMax;      // Верхний порог скорости для включения подачи блокировки гидротрансформатора
		public byte ATLockMapMin;        // Нижний порог давления для включения подачи блокировки гидротрансформатора
		public byte ATLockMapMax;        // Верхний порог давления для включения подачи блокировки гидротрансформатора
		public byte ATRetardEngagingD;   // коэф доп отстрела при включении передачи
		public byte ATAngleRetardShiftingMin;
        public byte ATAngleRetardShiftingMax;
		public byte ATRetardDuration;    // длительность доп отстрела при включении передачи
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] ATGearSpeedMin;      // минимальная скорость переключения спортивного режима	
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] ATGearSpeedMax;      // максимальная скорость переключения спортивного режима
        public byte ATBoostRetardShiftingMin;
        public byte ATBoostRetardShiftingMax;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStruct8
	{ 
		public TOptionGas OptionGas;			  // опции GAS
		public byte AirChargeBlendSpeed;          // Скорость компенсации воздушного заряда
		public TEgr Egr;						  // управление клапаном рециркуляции
		public TPwm3D Pwm3D;					  // настройки канала адаптивного ШИМ
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct ParamStructDouble
	{
		public sbyte InjCorrMult;                        // множитель форсунки
		public sbyte InjCorrAdd;                         // добавка к форсунке
		public byte IgnExtRetardLightLoad;               // УОЗ холодного отстрела, ПВК < 50%
		public byte IgnExtRetardFullLoad;                // УОЗ холодного отстрела, ПВК = 100%
		public byte __IdleColdStartAddPos;               // добавка в холостом ходу до прогрева двигателя (устарело)
		public sbyte OpenLoopClt;                        // замыкать ОС при Тхл > T. Если 128 - никогда, 127 - всегда
		public byte OpenLoopMapHi;                       // замыкать ОС при Давлении ниже n КПа.
		public byte OpenLoopMapLo;                       // замыкать ОС при Давлении выше n КПа.
		public sbyte _free;                              // резерв
		public byte InjPerCylCorrByMap0;                 // Корр форсунки по каждому цилиндру при МАП = 0 кПа
		public byte InjPerCylCorrByMap100;               // Корр форсунки по каждому цилиндру при МАП > 100 кПа
		public byte IgnPerCylCorrByMap0;                 // Корр УОЗ по каждому цилиндру при МАП = 0 кПа
		public byte IgnPerCylCorrByMap100;               // Корр УОЗ по каждому цилиндру при МАП > 100 кПа
		public byte CrankColdEnrich;                     // холодное обогащение при кручении стартером
		public sbyte CrankInjCorr;                       // мульт форсунки при кручении стартером 0.1 - 12.8 (255 - резерв)
		public byte AfterStartEnrichLevel;               // сила обогащения после пуска
		public byte _TransientMapSlope;                  // наклон карты переходных режимов
		public sbyte _free1;                             // резерв
		public ushort InjectorSize;                       // размер форсунок, кг/час*100
		public byte MinInjTime;                          // минимальная ТИ при различном давлении коллектора
		public byte LambdaLimitValue;                    // Максимальная (минимальная) лямбда
		public sbyte LambdaLimitTemp;                    // Задержка отключения ОС при превышении n градусов. Если 128 - выкл
		public byte MethanolTargetLambda;                // Обогащение для метанола
		public OptionStructDouble OptionD;
		public byte BoostIatLimitMin;                    // лимитер ТВ нижняя граница диапазона срезки мощности
        public byte BoostIatLimitMax;                    // лимитер ТВ верхняя граница срезки мощности 0.5 градуса на 1 градус нагрева
        public byte FuelLevel0;                          // Нижняя точка датчика уровня топлива
		public byte FuelLevel100;                        // Верхняя точка датчика уровня топлива
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[] free;                              // резерв
		public sbyte EgtEnrich;                          // Обогащение при превышении температуры отработки
		public byte EgtEnrichRangeLo;                    // Температура включения обогащения
		public byte EgtEnrichRangeHi;                    // Температура отключения обогащения
		public byte BoostDbwLimit0;                      // лимитер ЭУД нижняя граница диапазона срезки мощности. В половинах градусов
		public byte BoostDbwLimit100;                    // лимитер ЭУД верхняя граница диапазона срезки мощности. В половинах градусов
		public byte CutOffOverboost;                     // Порог превышения давления наддува для отключения подачи топлива
		public byte CutOffLambdaError;                   // Порог обеднения для отключения подачи топлива
		public byte CutOffLambdaPressure;                // Порог давления для отключения защиты по обеднению
		public byte CutOffInjDuty;                       // Порог скважности форсунок для отключения подачи топлива при КПДЗ = 100%
		public byte AfterStartEnrichDuration;            // Длительность обогащения после пуска, N завода двигателя

		public TTransient Transient;                      // настройки переходных режимов

		public ushort FuelPMul;                          // Коэф корр формулы для датчика давления газа
		public short FuelPAdd;                           // Смещение для формулы для датчика давления газа
		public byte FuelPAvg;                            // Плавность обновления показаний датчика давления газа
		public ushort FuelWorkingPressure;               // Рабочее давление форсунок при газе (бар*10)
		public ushort FuelPhhTreshold;                   // Минимальное давление газа для работы с жгучей смесью
	}

	public enum TATRangeSelector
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

	public enum TATSolenoid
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
		Selector
	}

	public enum TAnalogFunctionList
	{
		afOff,
		afAcPressure,
		afTps2,
		afBackPressure,
		afFuelTemperature,
		afTableSwitch,
		afAutoStart,
		afMapSensor,
		afOilTemperature,
		afClt,
		afIat,
		afAfsSensor,
		afOilPressure,
		afBoostLimiter,
		afATTemperature,
		afFuelLevel,
		afEgrPos,
		afFuelP1,
		afFuelP2,
		afLambda2,

		afCount
	}

	public enum TAnalogInputNames
	{
		aiAn1,
		aiAn2,
		aiAn3,
		aiAn4,
		aiAn5,
		aiAn6,
		aiAn7,
		aiAn8,
		aiAn9,
		aiAn10,
		aiCount
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TCommonPacket
	{
		public byte Length;
		public byte Type;
		public byte Arg1; // для запросов, ответов об ошибках и пр.
		public byte Arg2; // для запросов, ответов об ошибках и пр.
	};

	public enum TDbwCmd
	{
		dbwcmdReadSettings,
		dbwcmdWriteSettings,
		dbwcmdCalibrateAll,
		dbwcmdReadExtStatus,
		dbwcmdBootStart,
		dbwcmdBootWriteBlock,
		dbwcmdCount
	}

	public enum TDigitalInputInversionMask : byte
	{
		Dno,
		Dh1,
		Dh2,
		Dh3,
		Dh4,
		Dh5
	}

	public enum TDispValueId
	{
		// Для экрана с параметрами
		dvTripFuelCons = 0x40,
		dvCurrFuelCons,
		dvTripDist,
		dvTripFuel,
		dvLambda,
		dvLambdaCorr,
		dvVoltage,
		dvBoost,

		// Для четырехзначных гаджетов
		dvFuelGauge1 = 0x80,
		dvFuelGauge2,
		dvBoostGauge1,
		dvBoostGauge2
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct TDisplay8x2Options
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[] Option;
	}

	public enum TEcuCommonValues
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
		cvFuelPDif, // Дифференциальное давление Впуск-Топливо
		ecuCommonValuesCount
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct TEgr
	{
		public byte SolenoidRangeMin; // Диапазон сигнала для клапана рециркуляции - МИН
		public byte SolenoidRangeMax; // Диапазон сигнала для клапана рециркуляции - МАКС
		public byte Pos0; // Нижнее положение клапана recirculation
		public byte Pos100; // Верхнее положение клапана recirculation
		public byte Kp; // Регулятор
		public byte Ki; // Регулятор
		public byte Kd; // Регулятор
		public byte EnableDelay; // Задержка включения клапана после пуска
	}

	public enum TFeatures : byte
	{
		Ignition,
		Injection,
		InjPwm,
		Egt,
		Egt2,
		Vr2,
		Dbw
	}

	public enum TFlagMajor : byte
	{
		DPKV,
		DF,
		DBW,
		DAD,
		DNO,
		CLT,
		OILP,
		FUELP
	}

	public enum TFlagMinor : byte
	{
		Lambda,
		IAT,
		FuelT,
		OilT,
		VVT,
		EGR
	}

	public enum TFlagNotify : byte
	{
		TableSwitch,
		InjTimeLimit,
		Marker,
		AfterStartEnrich,
		PhasedMode,
		WritePending,
		Methanol,
		IdleCutoff
	}

	public enum TFlagNotify2 : byte
	{
		Launch,
		FlatShift,
		AntiLag
	}

	public enum TFlagProtection : byte
	{
		Rpm,
		Overboost,
		Lambda,
		InjDuty,
		Clt,
		Egt,
		OilT
	}

	public enum TGasSystemState
	{
		fsInit,
		fsPetrol,
		fsPetrolFallback,
		fsGasWaiting,
		fsGasRailFilling,
		fsGas
	}

	public enum TInfoType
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

	public enum TInputFunc
	{
		ifOff,
		ifTable12,
		ifAutoStart, // ручной старт
		ifACSwitch, // переключатель обороты кондера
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
		ifATSportMode,
		ifATShiftUp,
		ifATShiftDown,
		ifRollLaunch,

		ifCount // макс количество
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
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
		public byte MapSensor; // 0..4 - MPX, 5..10 - MPXH, 11..14 - Color
		public byte Options;
		public byte Checksum;
	}

	public enum TMainCalcMode
	{
		mcmSpeedDensity,
		mcmAlphaN,
		mcmAfs,
		mcmMixed
	}

	public enum TOptionGas : byte
	{
		KnockThrottleRetard, // Дроссель на отстрел УОЗ
		Boost3dMap           // 3D карта наддува GAS 
	}

	public enum TOutputIndex1 // Выходные каналы для форсунок и катушек зажигания
	{
		oid1_A,
		oid1_B,
		oid1_C,
		oid1_D,
		oid1_L1,
		oid1_L2,
		oid1_Count
	}

	public enum TOutputIndex2 // Выходные каналы кроме форсунок и выходов зажигания
	{
		oid2_H1,
		oid2_H2,
		oid2_X1,  // Специальные выходы с возможностью задания комплексной логики
		oid2_X2,  // Специальные выходы с возможностью задания комплексной логики
		oid2_X3,
		oid2_X4,
		oid2_Count
	}

	public enum TOutputLogic
	{
		olOff, // Выходной сигнал = 0V
		olAnd, // И
		olOr,  // ИЛИ
		olXor, // ИСКЛ ИЛИ,
		olIdleCorr // Стабилизация холостого хода
	}

	public enum TOutputMode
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
		omTcs,       // Trasction control system
		omButton,    // кнопка для разных функций (нитро и т.д.)
		omShiftLight,
		omATS1,
		omATS2,
		omATS3,
		omATS4,
		omATConvLock,

		omLastItem
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct TOutputNames
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
		public byte[] Text;
	}

	public enum TOutputOptions : byte
	{
		__free,               // временно
		MaxPower,            // Выходной ключ работает в режиме maxPower
		InvertOutput,        // Инвертировать выход
		StartedEngineOnly,   // Работа только на прогретом двигателе
		_reserved            // резерв
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct TOutputSettings
	{
		public byte Mode;       // режим работы ключа
		public byte Mode2;      // режим работы ключа2
		public TOutputOptions Options;  // опция для усил
		public byte Logic;      // Мозги для ключа. Побитовое объединение выходов. 0,1,2,3,4+
		public short On;        // Значение, при котором включается ключ
		public short Off;       // Значение, при котором выключается ключ
		public short On2;       // Значение, при котором включается ключ2
		public short Off2;      // Значение, при котором выключается ключ2
		public byte OnDelay;    // Задержка включения, 10 = 1 sec
		public byte OffDelay;   // Задержка выключения, 10 = 1 sec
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

	public enum TPacketType
	{
		REQ_INFO = 0x0000,
		RES_INFO = 0x0001,

		REQ_READ_PARAM = 0x0010,
		RES_READ_PARAM = 0x0011,

		REQ_WRITE_PARAM = 0x0020,
		RES_WRITE_PARAM = 0x0021,

		REQ_READ_TABLE = 0x0030,
		RES_READ_TABLE = 0x0031,

		REQ_WRITE_TABLE = 0x0040,
		RES_WRITE_TABLE = 0x0041,

		REQ_READ_INFO = 0x0090,
		RES_READ_INFO = 0x0091,

		REQ_WRITE_INFO = 0x0092,
		RES_WRITE_INFO = 0x0093,

		REQ_READ_LOCK = 0x0094,
		RES_READ_LOCK = 0x0095,

		REQ_WRITE_LOCK = 0x0096,
		RES_WRITE_LOCK = 0x0097,

		REQ_TEST_MODE = 0x00A0,
		RES_TEST_MODE = 0x00A1,

		REQ_READ_DBW = 0x00B0,
		RES_READ_DBW = 0x00B1,

		REQ_WRITE_DBW = 0x00B2,
		RES_WRITE_DBW = 0x00B3,

		REQ_VERSION = 0xF0,
		RES_VERSION = 0xF1,

		REQ_BOOT = 0xFE,

		RES_ERROR = 0xFF,

		REQ_FWD_PACKET = 0xC0,

		REQ_SET_LOGGER_CLOCK = 0xAE
	};

	public enum TParamId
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
		OffA,           // выключить если А > А1
		OffB,         // выключить если В > А1
		RunningEngine   // работать на прогретом двигателе
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct TProgPwmOptions
	{
		public byte Param; // номер карты
		public TProgPwmFlags Flag;
		public short ValueA; // значение параметра 
		public short ValueB; // значение параметра
		public byte DutyA; // ШИМ в Процентах для карты А
		public byte DutyB; // ШИМ в Процентах для карты В
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public struct TPwm3D
	{
		public TPwm3DOptions Options;       // опции
		public byte Sensor;              // Источник сигнала
		public byte SolenoidRangeMin;    // Диапазон сигнала - МИН
		public byte SolenoidRangeMax;    // Диапазон сигнала - МАКС
		public ushort Pos0;               // Положение при 0% сигнала
		public ushort Pos100;             // Положение при 100% сигнала
		public ushort Kp;                 // Регулятор
		public ushort Ki;                 // Регулятор
		public ushort Kd;                 // Регулятор
		public byte EnableDelay;         // Задержка включения
		public ushort Duty0;              // Duty при 0%
		public ushort Duty100;            // Duty при 100%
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
}
