/*
 * Keeps one process-wide table of named telemetry values and fills it by decoding raw info packets
 * with a decoder chosen by protocol version code. On first use, a lazy scan finds every concrete
 * nested class that implements IInfoPacket, creates one instance of each, binds it to the shared
 * table and indexes it by its own ProtocolVersionCode. The container's ParseInfoPacket checks that
 * the code is registered and that the packet type matches that decoder's InfoPacketId, then hands
 * over the bytes; the decoder reads them in a fixed little-endian order and writes scaled doubles
 * straight into the table. The e-series decoders read a fast block and then one slow page chosen
 * by an id byte, so slow keys keep their last value until their page comes round again, while the
 * j-series decoders read one flat frame. Each decoder instance keeps peak-hold state between
 * calls, and Clear empties the table without resetting that state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;



namespace Invent.Protocol
{
    /// <summary>
    /// Контейнер информационных пакетов.
    /// </summary>
    public class InfoContainer
    {
        /// <summary>
        /// Плоский массив всех свойств
        /// </summary>
        public static Dictionary<string, double> Value { get; } = new Dictionary<string, double>();
        /// <summary>
        /// Проинициализировать словарь реализованных пакетов-бэкендов
        /// </summary>
        private static readonly Lazy<Dictionary<string, IInfoPacket>> _registeredInfoPackets = new Lazy<Dictionary<string, IInfoPacket>>(DiscoverInfoPackets);

        /// <summary>
        /// Reading this property is what triggers discovery: the first access, whether through
        /// SupportedProtocolVersionCodes or ParseInfoPacket, runs DiscoverInfoPackets once and
        /// every later access returns the same dictionary of single decoder instances.
        /// Lazy&lt;T&gt; in its default mode runs the factory only once even when several threads
        /// hit it first together, so no second set of decoders is ever bound to the table.
        /// </summary>
        private static Dictionary<string, IInfoPacket> infoPackets => _registeredInfoPackets.Value;

        /// <summary>
        /// Очищает содержимое
        /// </summary>
        public void Clear()
        {
            // Value is static, so this empties the table for every InfoContainer instance at once.
            // The decoders keep their reference to the same dictionary, so decoding simply refills
            // it afterwards; their private knockV and knockR fields are not reset, so the first
            // KnockVoltage after a Clear still decays from the previous held level instead of
            // starting at zero.
            Value.Clear();
        }

        /// <summary>
        /// Возвращает массив поддерживаемых версий протоколов обмена информационными пакетами
        /// </summary>
        public static string[] SupportedProtocolVersionCodes
        {
            get
            {
                // Touching infoPackets here runs discovery if it has not happened yet. ToArray
                // returns a fresh copy on each call, so callers can keep or change the array
                // without affecting registration; the order follows the dictionary's enumeration
                // and is not sorted.
                return infoPackets.Keys.ToArray();
            }
        }
        /// <summary>
        /// Returns true only when the version code is registered and pkt.Type equals that decoder's
        /// InfoPacketId, which is 0x01 for every decoder here; any other combination returns false
        /// without touching the table. A caller can therefore offer every incoming packet and let
        /// non-info packets fall through, while a decoding failure is logged and rethrown rather
        /// than turned into false.
        /// </summary>
        public bool ParseInfoPacket(Packet pkt, string protocolVersionCode)
        {
            // ContainsKey runs first because the dictionary indexer throws KeyNotFoundException
            // for an unknown code, and && stops the second lookup from running in that case. A
            // null protocolVersionCode makes ContainsKey throw ArgumentNullException here, outside
            // the try block, so that case is neither logged nor caught by this method.
            if (infoPackets.ContainsKey(protocolVersionCode)
                && pkt.Type == infoPackets[protocolVersionCode].InfoPacketId)
            {
                try
                {
                    // The decoder writes each value as soon as it reads it, so an exception midway
                    // leaves the earlier keys of this packet updated and the later ones holding
                    // values from previous packets. A short buffer shows up as
                    // EndOfStreamException from BinaryReader, and a null pkt.Data as
                    // ArgumentNullException from the MemoryStream constructor.
                    infoPackets[protocolVersionCode].ParseInfoPacket(pkt.Data);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Error while parsing info packet: " + e.Message);
                    // The null-conditional pkt.Data?.Length prints an empty field when Data is
                    // null, so this log line does not itself throw in the very case that may have
                    // caused the exception.
                    System.Console.WriteLine($"ProtocolVersionCode: {protocolVersionCode}, Packet Data Length: {pkt.Data?.Length}");
                    // A bare throw rethrows the same exception object with its original stack
                    // trace, so the caller sees the decoder's own failure point after the two
                    // console lines.
                    throw;
                }
                // Reached only after the decoder returned without an exception; the return value
                // does not say which keys changed, only that a decoder ran.
                return true;
            }
            // Reached for an unregistered code or for a packet whose type differs from the
            // decoder's InfoPacketId; the table is left exactly as it was.
            return false;
        }
        /// <summary>
        /// Производит автоматическое обнаружение и регистрацию пакетов, вложенных в класс 'InfoContainer',
        /// на основании правила: классы, реализующие интерфейс 'IInfoPacket'
        /// </summary>
        private static Dictionary<string, IInfoPacket> DiscoverInfoPackets()
        {
            // Called once through the Lazy field. Each decoder created below is the only instance
            // of its class the container ever uses, so per-instance fields such as knockV and
            // knockR persist across every packet of that version for the life of the process.
            var result = new Dictionary<string, IInfoPacket>();

            // Поиск вложенных типов в этом классе
            var nestedTypes = typeof(InfoContainer)
                .GetNestedTypes(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Where(t => IsRegistrableType(t));

            // GetNestedTypes gives no guaranteed order, so if two classes reported the same
            // ProtocolVersionCode, the indexer assignment below would keep whichever one happened
            // to come last; with the distinct codes declared here every class gets its own entry.
            foreach (var type in nestedTypes)
            {
                // Создаем экземпляр. Используем Activator, так как nested классы могут быть private
                var packet = Activator.CreateInstance(type) as IInfoPacket;
                // The as cast yields null instead of throwing when the created object does not
                // implement IInfoPacket, so such a type is logged and left out of the registry
                // while discovery carries on with the rest.
                if (packet != null)
                {
                    // Binding happens before registration, so any decoder reachable through
                    // infoPackets already writes into InfoContainer.Value. Every decoder receives
                    // the same dictionary, so keys common to several versions, such as Rpm or Clt,
                    // overwrite one another when packets of different versions are decoded in
                    // turn.
                    packet.BindDictionary(InfoContainer.Value);
                    // The key comes from the instance's ProtocolVersionCode, not from the class
                    // name, so the code a caller passes to ParseInfoPacket must match that
                    // property exactly; the default string comparer makes the lookup
                    // case-sensitive, so "E41" would not find "e41".
                    result[packet.ProtocolVersionCode] = packet;
                }
                else
                {
                    Console.WriteLine("Error: Failed to create instance of " + type.Name);
                }
            }
            return result;
        }

        /// <summary>
        /// Правило определения: является ли тип подходящим пакетом
        /// </summary>
        private static bool IsRegistrableType(Type type)
        {
            // Interfaces and abstract classes are excluded because Activator.CreateInstance cannot
            // construct them; IsAssignableFrom accepts any nested class that implements
            // IInfoPacket directly or through a base class. Each accepted class also needs a
            // parameterless constructor, which every decoder here gets implicitly since none
            // declares one.
            return type.IsClass
                && !type.IsAbstract
                && typeof(IInfoPacket).IsAssignableFrom(type);
        }

        #region private classes of protcol version
        
        /// <summary>
        /// Decoder for one version whose frame starts with two header bytes, then fast fields at
        /// bytes 2–23, a page id at byte 24 and a 10-byte slow page from byte 25 that one of nine
        /// TInfoPacketSlow methods decodes. Fast keys are rewritten on every packet; each slow key
        /// changes only when a packet carries its page. Multi-byte fields are little-endian, as
        /// BinaryReader reads them.
        /// </summary>
        private class InfoPacket_e41 : IInfoPacket
        {
            /// <summary>
            /// Used as the registration key by DiscoverInfoPackets, so ParseInfoPacket here is
            /// reached only when a caller passes exactly this string.
            /// </summary>
            public string ProtocolVersionCode { get; } = "e41";
            /// <summary>
            /// The container compares pkt.Type with this before decoding, so packets of any other
            /// type never reach this decoder.
            /// </summary>
            public byte InfoPacketId { get; } = 0x01;
            
            /// <summary>
            /// Set once by BindDictionary during discovery; it is a precondition for every parse
            /// method below, because until binding val is null and the first write throws
            /// NullReferenceException.
            /// </summary>
            private Dictionary<string, double> val;
            /// <summary>
            /// Stores the reference, not a copy, so every value written through val is visible in
            /// InfoContainer.Value immediately.
            /// </summary>
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Matches the nine page ids 0–8 that ParseSlowPacket dispatches.
            /// </summary>
            const int SlowPacketCount = 9;
            const int InfoPacketSize = 36;
            /// <summary>
            /// Number of bytes taken after the page id; each page method reads from its own array
            /// of this length, so its offsets restart at 0.
            /// </summary>
            const int SlowPacketSize = 10;

            /// <summary>
            /// Chooses the page decoder by the id byte read in ParseInfoPacket. An id outside 0–8
            /// matches no case, so that packet updates only the fast keys and its page bytes are
            /// dropped without an error.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                }
            }
            /// <summary>
            /// Turns a period count into revolutions per minute by dividing 10000000 by it: 5000
            /// gives 2000 and 20000 gives 500. A zero period, which ReadUInt16 can return, maps to
            /// 0 because double division by zero would otherwise yield positive infinity.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            /// <summary>
            /// Held output of PeakKnockVoltage; it starts at 0 and carries over between packets
            /// because the registry keeps one instance of this class.
            /// </summary>
            double knockV;
            /// <summary>
            /// Peak-hold filter: the raw byte is scaled by 5000/256/1000, a value above the held
            /// level is taken at once, and a lower one pulls the level down by only 5% of the gap
            /// per packet. Example: held 0, raw 128 → 2.5 held; next raw 0 → gap −2.5 × 0.05 =
            /// −0.125, held 2.375; another 0 → 2.25625.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                // Only drops are damped, so a single high reading appears at full height and then
                // fades over many packets; a rise is never delayed.
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             /// <summary>
             /// Held output of PeakKnockRetard, kept per instance like knockV and not reset by
             /// InfoContainer.Clear.
             /// </summary>
             double knockR;
            /// <summary>
            /// Same peak-hold rule as PeakKnockVoltage, with the raw byte scaled by 90/360, that is
            /// 0.25 per count. Example: held 0, raw 40 → 10.0 at once; then raw 0 → 10 − 0.5 = 9.5,
            /// then 9.025.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// buf holds the whole frame including the two header bytes, which is why the field
            /// offsets in the trailing comments start at 0x02. Every value goes straight into the
            /// shared table as it is read, so a frame that ends early throws EndOfStreamException
            /// with the keys before the break already updated. Bytes and shorts are widened to
            /// double by the assignments.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                // BinaryReader reads multi-byte integers little-endian, so the Rpm bytes 0x88 0x13
                // at offsets 6–7 give 5000 and therefore 2000 rpm.
                var br = new BinaryReader(new MemoryStream(buf));
                
                // Both header bytes are consumed only to move the reader forward; their values are
                // not checked, since the container has already matched the packet type.
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                // Signed 16-bit count in quarter units: 40 gives 10.0 and −8 gives −2.0.
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                // Sixteenths: 32 gives 2.0, and the largest byte 255 gives 15.9375.
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // The unsigned 16-bit period goes through PeriodToRpm, so 0x0000 is stored as 0
                // rpm rather than infinity.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                // Steps of 0.004: 1000 counts give 4.0, and the largest value 65535 gives 262.14.
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                // Stored filtered, not raw: the table holds the peak-held level, so it lags behind
                // falling readings.
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                // Divided by 255 so that 255 reads as exactly 100; 128 gives about 50.2.
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                // Byte times two: 50 gives 100 kPa, so the range is 0–510 in steps of 2.
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                // 128 reads as 1.0; 0 gives 0 and 255 gives about 1.99.
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                // ReadSByte keeps the sign, so byte 0xF6 becomes −10 rather than 246.
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                // Stored as the raw byte, unlike KnockVoltage, with no scaling and no filter.
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                // Peak-held by PeakKnockRetard: raw 40 shows as 10, then decays by 5% of the gap
                // per packet while lower values arrive.
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                // Signed here, so 0xFFFF reads as −1; the j-series decoders store the same key as
                // unsigned.
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                // The page id sits at byte 24, right after Debug2. ReadBytes returns a shorter
                // array instead of throwing when the frame ends early, so the shortage surfaces
                // later as EndOfStreamException inside the page decoder, after its first keys are
                // written.
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                // Only the page named by id is refreshed; every other slow key keeps the value
                // from the last packet that carried its page, or is absent from the table if that
                // page has not yet arrived.
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0, read from its own 10-byte array so offsets restart at 0. FuelDifPKpa takes
            /// bytes 4–5, which puts DwellTime at 6, Voltage at 7, GearNo at 8 and DbwCommandedPos
            /// at 9, so all ten bytes are used.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                // Unsigned 16-bit at bytes 4–5: the pair 0x2C 0x01 gives 300.
                val["FuelDifPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                // Tenths: 138 gives 13.8.
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                // Signed: 0xFF gives −1 rather than 255.
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1: five flag bytes stored as plain numbers, so whoever reads the table must
            /// test individual bits; Airflow is unsigned 16-bit at bytes 6–7 and the page uses all
            /// ten bytes.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                // Divided by 256, unlike Tps which uses 255: 128 gives exactly 50 and 255 gives
                // 99.609375.
                val["IdlePos"] = br.ReadByte() * 100.0 / 256.0;  // 0x05  Положение ХХ
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 

            }
            /// <summary>
            /// Page 2 uses all ten bytes; InjLagTime is signed 16-bit at bytes 3–4, so −1 arrives
            /// as 0xFF 0xFF.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                val["InjAngle"] = br.ReadSByte();     // 0x05 Угол начала впрыска форсунки
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                // Signed: 0xEC gives −20.
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]

            }
            /// <summary>
            /// Page 3 begins with a two-byte signed value, so every later field sits one byte past
            /// its trailing offset: Vvt1CurrAngle is byte 2, TcsCorr byte 8 and BackPKpa byte 9,
            /// which fills the ten-byte page exactly.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                // Byte times two like MapKpa: 75 gives 150.
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]
            }
            /// <summary>
            /// Page 4 holds four unsigned 16-bit values in bytes 0–7; bytes 8 and 9 of the page are
            /// not read.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                // Hundredths: 1234 gives 12.34; 65535 gives 655.35.
                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                // Tenths: 1234 gives 123.4.
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
            }
            /// <summary>
            /// Page 5: seven ADC bytes at 0–6, all on the same scale; bytes 7–9 of the page are not
            /// read.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                // 5000/256000 is 0.01953125 per count, so 128 gives 2.5 and 255 gives about 4.98.
                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода  
            }
            /// <summary>
            /// Page 6: ten ADC bytes, one per analog input, filling the page; same
            /// 0.01953125-per-count scale as page 5.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                // Example for this scale: raw 64 gives 1.25.
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
            }
            /// <summary>
            /// Page 7: OutputState is unsigned 16-bit at bytes 1–2, so DbwDriverStatus starts at 3;
            /// the last ReadByte just moves past byte 9, the final byte of the page.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                // Stored as one number, so with little-endian reading byte 1 is the low half and
                // byte 2 the high half: 0x01 0x80 gives 32769.
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                // Signed, so readings below zero are kept: 0xEC gives −20.
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x9 Нет данных
               
            }
            /// <summary>
            /// Page 8: byte 4 is skipped, Egt1 and Egt2 are unsigned 16-bit at 5–6 and 7–8, and
            /// OilP is byte 9.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                // Unsigned, unlike Clt and Iat: 0xEC gives 236, not −20.
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                // Tenths: 35 gives 3.5.
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
            }
        }
        /// <summary>
        /// Decoder whose fast block and page id are laid out as in e41, but each slow page is 11
        /// bytes, so the page runs from byte 25 to 35. Most pages end with an extra ReadByte or a
        /// new field that uses the eleventh byte, and page 0 adds Lambda2.
        /// </summary>
        private class InfoPacket_e42 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "e42";
            public byte InfoPacketId { get; } = 0x01;
            
            /// <summary>
            /// Bound once during discovery and shared with every other decoder, so all writes below
            /// land in InfoContainer.Value.
            /// </summary>
            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            const int SlowPacketCount = 9;
            const int InfoPacketSize = 37;
            /// <summary>
            /// Eleven bytes per slow page, one more than e41; every page decoder reads its own
            /// array, so the extra byte never shifts the fast fields.
            /// </summary>
            const int SlowPacketSize = 11;

            /// <summary>
            /// Ids 0–8 only; any other id leaves all slow keys untouched for that packet.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                }
            }
            /// <summary>
            /// Same conversion as e41: 10000000 divided by the period, so 4000 gives 2500 and 0
            /// gives 0.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            /// <summary>
            /// This instance's own held level: switching between versions does not carry the held
            /// value across, because each decoder has separate fields.
            /// </summary>
            double knockV;
            /// <summary>
            /// Raw 200 scales to about 3.906; if the held level was 5.0 the gap is −1.094, damped
            /// to −0.0547, leaving about 4.945.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             /// <summary>
             /// Held level for KnockRetard in this decoder only; other versions keep their own.
             /// </summary>
             double knockR;
            /// <summary>
            /// Example: held 5.0, raw 8 scales to 2.0, below the held level, so 5.0 − 3.0 × 0.05 =
            /// 4.85.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// Reads 24 bytes of header and fast data, then the page id at byte 24 and up to 11
            /// page bytes; a frame shorter than 24 bytes throws inside the fast block before any
            /// slow key is touched.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                // Quarter steps: raw 100 gives 25.0.
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // Period 6000 gives about 1666.7.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                // Full scale 255 gives exactly 100.0.
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                // Raw 0 gives 0 kPa; raw 255 gives 510.
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                // Signed: raw 0x80 gives −128, the lowest value.
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                // Two's complement over bytes 22–23: 0x00 0x80 gives −32768.
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                // Up to 11 bytes from offset 25; a frame of 36 bytes fills the page exactly.
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                // Dispatch happens after all fast keys are written, so an error inside a page
                // cannot undo them.
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0 here has an eleventh field, Lambda2, at byte 10, stored as the raw byte with
            /// no scaling, unlike the fast Lambda which is divided by 128.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                // Unsigned 16-bit at bytes 4–5: 0xF4 0x01 gives 500.
                val["FuelDifPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
                // Raw byte, so 128 is stored as 128, not 1.0.
                val["Lambda2"] = br.ReadByte(); // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1 reads the same values as e41's page 1 and then consumes byte 10 without
            /// storing it.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                // Raw 64 gives 25.0.
                val["IdlePos"] = br.ReadByte() * 100.0 / 256.0;  // 0x05  Положение ХХ
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 
                br.ReadByte();                        // 0x0A Нет данных
            }
            /// <summary>
            /// Page 2 reads only ten of its eleven bytes; byte 10 is ignored.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                // Signed: 0x10 0x00 gives 16 and 0xF0 0xFF gives −16.
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                val["InjAngle"] = br.ReadSByte();     // 0x05 Угол начала впрыска форсунки
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]

            }
            /// <summary>
            /// Starts with a signed 16-bit value at bytes 0–1, so BackPKpa lands on byte 9; byte 10
            /// of the page is not read.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                // Raw 100 gives 200.
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]
            }
            /// <summary>
            /// Page 4 adds FuelComposition at byte 8 after the four 16-bit values; bytes 9–10 are
            /// not read.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
                // Divided by 256: 64 gives 25.0 and 255 gives 99.609375.
                val["FuelComposition"] = br.ReadByte() * 100.0 / 256.0; // 0x008 Содержание спирта в топливе 
            }
            /// <summary>
            /// Page 5 reads all eleven bytes; the last four are consumed without being stored.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                // Raw 204 gives 3.984375.
                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода 
                br.ReadByte(); // 0x07 АЦП датчика состава топлива (на текущий момент не используется)
                br.ReadByte(); // 0x08 АЦП датчика давления топлива (на текущий момент не используется)
                br.ReadByte(); // 0x09 АЦП датчика давления в картере (на текущий момент не используется)
                br.ReadByte(); // 0x0A АЦП датчика напряжения бортовой сети (на текущий момент не используется) 
            }
            /// <summary>
            /// Ten ADC inputs at bytes 0–9 and one byte at 10 read and dropped, so the page is
            /// consumed in full.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
                br.ReadByte(); // 0x0A разряд =4
            }
            /// <summary>
            /// Two bytes at 9 and 10 are read and dropped to keep the page at eleven bytes.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                // Unsigned 16-bit at bytes 1–2: 0xFF 0x00 gives 255.
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x9 Нет данных
                br.ReadByte();                          // 0xA Нет данных
               
            }
            /// <summary>
            /// Page 8 matches e41's page 8 plus one dropped byte at 10.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                // Tenths: 42 gives 4.2.
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
                br.ReadByte();                  // 0x0A Нет данных  
            }
        }
        /// <summary>
        /// Decoder with the same fast block and 11-byte pages as e42, plus a tenth page (id 9) of
        /// PWM duties. Page 0 stores the 16-bit rail value under FuelPKpa rather than FuelDifPKpa,
        /// page 2 adds BackPKpa at its last byte, and page 3 ends with Pwm3DTarget and Pwm3DCurr
        /// instead of BackPKpa.
        /// </summary>
        private class InfoPacket_e43 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "e43";
            public byte InfoPacketId { get; } = 0x01;
            
            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Ten pages, ids 0–9, matching the switch below.
            /// </summary>
            const int SlowPacketCount = 10;
            const int InfoPacketSize = 37;
            const int SlowPacketSize = 11;

            /// <summary>
            /// Adds case 9 for the PWM page; ids 10 and above are ignored.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                    case 9: TInfoPacketSlow9(buf); break;
                }
            }
            /// <summary>
            /// Period 10000 gives 1000 rpm; the smallest non-zero period, 1, gives 10000000.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            /// <summary>
            /// Per-instance held level for this version, separate from every other decoder's.
            /// </summary>
            double knockV;
            /// <summary>
            /// Example: held 1.0, raw 100 scales to 1.953125, a rise, so the held level jumps
            /// straight to 1.953125.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             double knockR;
            /// <summary>
            /// Example: held 0, raw 255 gives 63.75 at once; the next raw 0 brings it to 60.5625.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// Same fast block and page id position as e42, so the same byte offsets apply; only
            /// the page contents differ.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // Values above about 152 rpm need a period below 65535; the longest period, 65535,
                // gives about 152.6.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                // Raw 96 gives 0.75.
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                // Eleven bytes from offset 25; with a 36-byte frame the page is exactly full.
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                // Id 9 reaches the PWM page, which the nine-page decoders do not have.
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0 writes the 16-bit value at bytes 4–5 under FuelPKpa, so a reader asking for
            /// FuelDifPKpa sees only what a decoder of another version last wrote, if any.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                // Unsigned: 0xE8 0x03 gives 1000.
                val["FuelPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
                // Raw byte at 10, with no division by 128.
                val["Lambda2"] = br.ReadByte(); // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1 as in e42: nine stored values, byte 10 consumed and dropped.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                val["IdlePos"] = br.ReadByte() * 100.0 / 256.0;  // 0x05  Положение ХХ
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 
                br.ReadByte();                        // 0x0A Нет данных
            }
            /// <summary>
            /// Page 2 uses all 11 bytes: BackPKpa is added at byte 10 after Speed2.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                val["InjAngle"] = br.ReadSByte();     // 0x05 Угол начала впрыска форсунки
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]
                // Byte times two: 120 gives 240.
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]

            }
            /// <summary>
            /// With IgnAccelCorrDelta in bytes 0–1, TcsCorr is byte 8, Pwm3DTarget byte 9 and
            /// Pwm3DCurr byte 10, filling the page.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                // Percent of 256: 192 gives 75.0.
                val["Pwm3DTarget"] = br.ReadByte()*100.0/256.0; // 0x08 Задание ШИМ 3 
                val["Pwm3DCurr"] = br.ReadByte()*100.0/256.0; // 0x008 Текущее заполнение ШИМ 3
            }
            /// <summary>
            /// Same page 4 as e42: four 16-bit values and FuelComposition at byte 8.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
                // Raw 32 gives 12.5.
                val["FuelComposition"] = br.ReadByte() * 100.0 / 256.0; // 0x008 Содержание спирта в топливе 
            }
            /// <summary>
            /// Page 5 reads all 11 bytes and stores the first seven.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода 
                br.ReadByte(); // 0x07 АЦП датчика состава топлива (на текущий момент не используется)
                br.ReadByte(); // 0x08 АЦП датчика давления топлива (на текущий момент не используется)
                br.ReadByte(); // 0x09 АЦП датчика давления в картере (на текущий момент не используется)
                br.ReadByte(); // 0x0A АЦП датчика напряжения бортовой сети (на текущий момент не используется) 
            }
            /// <summary>
            /// Page 6: ten stored inputs at bytes 0–9, byte 10 dropped.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
                br.ReadByte(); // 0x0A разряд =4
            }
            /// <summary>
            /// Page 7 keeps bytes 9 and 10 unread into the table; only their positions are
            /// consumed.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x09 Нет данных  
                br.ReadByte();                          // 0x0A Нет данных  
               
            }
            /// <summary>
            /// Page 8: temperatures signed except OilT, two 16-bit values at 5–8, OilP at 9, byte
            /// 10 dropped.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                // Unsigned 16-bit at bytes 7–8: 0x20 0x03 gives 800.
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
                br.ReadByte();                  // 0x0A Нет данных  
            }
            /// <summary>
            /// Page 9, reached only for id 9: six PWM duties at bytes 0–5, each raw × 100 / 256,
            /// then five bytes read and dropped to consume the page.
            /// </summary>
            private void TInfoPacketSlow9(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // Raw 32 gives 12.5; raw 0 gives 0.
                val["Pwm1Duty"] = br.ReadByte()*100.0/256.0; // 0x00 Заполнение ШИМ 1
                val["Pwm2Duty"] = br.ReadByte()*100.0/256.0; // 0x01 Заполнение ШИМ 2
                val["Pwm3Duty"] = br.ReadByte()*100.0/256.0; // 0x02 Заполнение ШИМ 3
                val["Pwm4Duty"] = br.ReadByte()*100.0/256.0; // 0x03 Заполнение ШИМ 4
                val["Pwm5Duty"] = br.ReadByte()*100.0/256.0; // 0x04 Заполнение ШИМ 5
                // Raw 255 gives 99.609375, so 100 is never reached.
                val["Pwm6Duty"] = br.ReadByte()*100.0/256.0; // 0x05 Заполнение ШИМ 6
                br.ReadByte();                                    // 0x06 Нет данных  
                br.ReadByte();                                    // 0x07 Нет данных  
                br.ReadByte();                                    // 0x08 Нет данных  
                br.ReadByte();                                    // 0x09 Нет данных  
                br.ReadByte();                                    // 0x0A Нет данных  
            }
        }
        /// <summary>
        /// Decoder like e43 with three page differences: page 1 stores a signed LambdaCorrFast2 at
        /// its last byte, page 2 stores InjEndAngle4 where e43 stores InjAngle, and page 5 reads
        /// only ten of its eleven bytes.
        /// </summary>
        private class InfoPacket_e44 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "e44";
            public byte InfoPacketId { get; } = 0x01;

            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Ten pages, ids 0–9, as the switch below handles.
            /// </summary>
            const int SlowPacketCount = 10;
            const int InfoPacketSize = 37;
            const int SlowPacketSize = 11;

            /// <summary>
            /// Any id above 9 leaves the slow keys as they were.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                    case 9: TInfoPacketSlow9(buf); break;
                }
            }
            /// <summary>
            /// Period 2500 gives 4000 rpm.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            double knockV;
            /// <summary>
            /// Example: held 0, raw 255 gives about 4.98 held; a following raw 255 keeps it there,
            /// since the gap is zero.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             double knockR;
            /// <summary>
            /// Example: held 20, raw 40 → 10 is lower, so 20 − 0.5 = 19.5.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// Same fast block and page id position as e43; every page is read from its own 11-byte
            /// array.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                // Signed: 0x00 0xFF gives −256 and so −64.0.
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // Period 1250 gives 8000.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                // Raw 0 gives 0, raw 51 gives 20.0.
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                // Peak-held as in the other e-series decoders, in this instance's own knockR.
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                // The page array starts at byte 25 of buf; its own offsets restart at 0.
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0 here matches e43: FuelPKpa at bytes 4–5 and a raw Lambda2 at byte 10.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                val["FuelPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                // Tenths: 120 gives 12.0.
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
                val["Lambda2"] = br.ReadByte(); // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1 uses its last byte for LambdaCorrFast2 instead of dropping it.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                val["IdlePos"] = br.ReadByte() * 100.0/256.0;  // 0x05  Положение ХХ
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 
                // Signed: 0xFB gives −5.
                val["LambdaCorrFast2"] = br.ReadSByte();   // 0x0A  Кор. л. (быстрая) 2
            }
            /// <summary>
            /// Page 2: signed InjEndAngle4 at byte 5 in place of InjAngle, and BackPKpa at byte 10.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                // Signed byte, so whole values from −128 to 127; InjAngle is not written by this
                // decoder and keeps any earlier value.
                val["InjEndAngle4"] = br.ReadSByte();     // 0x05 Угол окончания впрыска форсунки 4-го цилиндра
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]

            }
            /// <summary>
            /// Page 3 as in e43: two-byte delta at 0–1, angles at 2–7, TcsCorr at 8, PWM 3 values
            /// at 9 and 10.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                val["Pwm3DTarget"] = br.ReadByte()*100.0/256.0; // 0x08 Задание ШИМ 3 
                val["Pwm3DCurr"] = br.ReadByte()*100.0/256.0; // 0x008 Текущее заполнение ШИМ 3
            }
            /// <summary>
            /// Page 4: four 16-bit values and FuelComposition at byte 8; bytes 9–10 are not read.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
                val["FuelComposition"] = br.ReadByte() * 100.0 / 256.0; // 0x008 Содержание спирта в топливе 
            }
            /// <summary>
            /// Page 5 drops three bytes after the seven stored ADC values, so byte 10 of the page
            /// is not read.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода 
                br.ReadByte(); // 0x07 АЦП датчика состава топлива (на текущий момент не используется)
                br.ReadByte(); // 0x08 АЦП датчика давления топлива (на текущий момент не используется)
                br.ReadByte(); // 0x09 АЦП датчика давления в картере (на текущий момент не используется)
            }
            /// <summary>
            /// Page 6: ten inputs at bytes 0–9, byte 10 dropped.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
                br.ReadByte(); // 0x0A разряд =4
            }
            /// <summary>
            /// Page 7: OutputState spans bytes 1–2; bytes 9 and 10 are consumed and not stored.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x09 Нет данных  
                br.ReadByte();                          // 0x0A Нет данных  
               
            }
            /// <summary>
            /// Page 8 reads all 11 bytes, storing eight values.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
                br.ReadByte();                  // 0x0A Нет данных  
            }
            /// <summary>
            /// Page 9 fills the six Pwm keys from bytes 0–5 and drops the rest of the page.
            /// </summary>
            private void TInfoPacketSlow9(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                val["Pwm1Duty"] = br.ReadByte()*100.0/256.0; // 0x00 Заполнение ШИМ 1
                val["Pwm2Duty"] = br.ReadByte()*100.0/256.0; // 0x01 Заполнение ШИМ 2
                // Raw 128 gives 50.0.
                val["Pwm3Duty"] = br.ReadByte()*100.0/256.0; // 0x02 Заполнение ШИМ 3
                val["Pwm4Duty"] = br.ReadByte()*100.0/256.0; // 0x03 Заполнение ШИМ 4
                val["Pwm5Duty"] = br.ReadByte()*100.0/256.0; // 0x04 Заполнение ШИМ 5
                val["Pwm6Duty"] = br.ReadByte()*100.0/256.0; // 0x05 Заполнение ШИМ 6
                br.ReadByte();                                    // 0x06 Нет данных  
                br.ReadByte();                                    // 0x07 Нет данных  
                br.ReadByte();                                    // 0x08 Нет данных  
                br.ReadByte();                                    // 0x09 Нет данных  
                br.ReadByte();                                    // 0x0A Нет данных  
            }
        }
        /// <summary>
        /// Decoder with the same layout as e41: 10-byte slow pages, nine page ids and the same keys
        /// and scales on every page, in its own instance with its own knock filter state.
        /// </summary>
        private class InfoPacket_e51 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "e51";
            public byte InfoPacketId { get; } = 0x01;
            
            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Nine pages, ids 0–8, as dispatched below.
            /// </summary>
            const int SlowPacketCount = 9;
            const int InfoPacketSize = 36;
            /// <summary>
            /// Ten bytes per page; with the fast block ending at byte 23 and the id at 24, the page
            /// occupies bytes 25–34.
            /// </summary>
            const int SlowPacketSize = 10;

            /// <summary>
            /// Ids outside 0–8 change only the fast keys.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                }
            }
            /// <summary>
            /// Period 8000 gives 1250 rpm.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            double knockV;
            /// <summary>
            /// Example: held 2.0, raw 0 → gap −2.0 × 0.05 = −0.1, held 1.9.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             double knockR;
            /// <summary>
            /// Example: held 8.0, raw 48 → 12.0 is higher, taken at once.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// Fast block at bytes 2–23, page id at 24, ten page bytes after it; a short frame
            /// stops with EndOfStreamException at the first missing byte.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                // Quarter steps: raw 60 gives 15.0.
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // Period 12500 gives 800.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                // Raw 49 gives 98 kPa.
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                // Signed: 0xFE gives −2.
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                // Ten bytes from offset 25.
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0: same ten-byte layout as e41, FuelDifPKpa at 4–5, no Lambda2.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                val["FuelDifPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                // Tenths: 144 gives 14.4.
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1 fills all ten bytes with nine stored values.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                val["IdlePos"] = br.ReadByte() * 100.0 / 256.0;  // 0x05  Положение ХХ
                // Unsigned 16-bit at bytes 6–7: 0x64 0x00 gives 100.
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 

            }
            /// <summary>
            /// Page 2 uses all ten bytes; InjLagTime spans bytes 3–4.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                val["InjAngle"] = br.ReadSByte();     // 0x05 Угол начала впрыска форсунки
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]

            }
            /// <summary>
            /// Two-byte delta at 0–1 shifts the rest by one: BackPKpa is at byte 9.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]
            }
            /// <summary>
            /// Page 4: bytes 0–7 only.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                // Tenths: 500 gives 50.0.
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
            }
            /// <summary>
            /// Page 5 stores bytes 0–6; bytes 7–9 are not read.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода  
            }
            /// <summary>
            /// Page 6 uses all ten bytes.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
            }
            /// <summary>
            /// Page 7: the final ReadByte consumes byte 9.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x9 Нет данных
               
            }
            /// <summary>
            /// Page 8 uses all ten bytes with OilP at byte 9.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                // Unsigned 16-bit at bytes 5–6: 0x58 0x02 gives 600.
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
            }
        }
        /// <summary>
        /// Decoder with the same layout as e42: 11-byte pages, nine page ids, Lambda2 on page 0,
        /// FuelComposition on page 4, and page 2 reading only ten bytes, kept in its own instance
        /// with separate knock state.
        /// </summary>
        private class InfoPacket_e52 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "e52";
            public byte InfoPacketId { get; } = 0x01;
            
            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Nine pages, ids 0–8.
            /// </summary>
            const int SlowPacketCount = 9;
            const int InfoPacketSize = 37;
            /// <summary>
            /// Eleven bytes per page, from byte 25 of the frame.
            /// </summary>
            const int SlowPacketSize = 11;

            /// <summary>
            /// No case 9 here, so an id of 9 is ignored like any other unknown id.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                }
            }
            /// <summary>
            /// Period 25000 gives 400 rpm.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            double knockV;
            /// <summary>
            /// Example: held 0, raw 64 gives 1.25 held at once.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             double knockR;
            /// <summary>
            /// Example: held 10, raw 0 decays to 9.5 after one packet and 9.025 after two.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// Fast keys first, then the page; every key the fast block writes is rewritten on each
            /// packet.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // Period 2000 gives 5000.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                // Raw 140 gives 1.09375.
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                // Up to 11 bytes; fewer if the frame ends early.
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0: FuelDifPKpa at bytes 4–5 and a raw Lambda2 at byte 10.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                val["FuelDifPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
                // Raw byte with no scaling.
                val["Lambda2"] = br.ReadByte(); // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1: nine values and byte 10 consumed without storing.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                val["IdlePos"] = br.ReadByte() * 100.0 / 256.0;  // 0x05  Положение ХХ
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 
                br.ReadByte();                        // 0x0A Нет данных
            }
            /// <summary>
            /// Page 2 reads ten of eleven bytes.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                val["InjAngle"] = br.ReadSByte();     // 0x05 Угол начала впрыска форсунки
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]

            }
            /// <summary>
            /// Page 3: BackPKpa at byte 9; byte 10 unread.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]
            }
            /// <summary>
            /// Page 4: four 16-bit values and FuelComposition at byte 8.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
                // Raw 128 gives 50.0.
                val["FuelComposition"] = br.ReadByte() * 100.0 / 256.0; // 0x008 Содержание спирта в топливе 
            }
            /// <summary>
            /// Page 5 reads all 11 bytes and stores seven.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода 
                br.ReadByte(); // 0x07 АЦП датчика состава топлива (на текущий момент не используется)
                br.ReadByte(); // 0x08 АЦП датчика давления топлива (на текущий момент не используется)
                br.ReadByte(); // 0x09 АЦП датчика давления в картере (на текущий момент не используется)
                br.ReadByte(); // 0x0A АЦП датчика напряжения бортовой сети (на текущий момент не используется) 
            }
            /// <summary>
            /// Page 6: ten inputs, one dropped byte.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
                br.ReadByte(); // 0x0A разряд =4
            }
            /// <summary>
            /// Page 7: bytes 9 and 10 dropped.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x09 Нет данных
                br.ReadByte();                          // 0x0A Нет данных
               
            }
            /// <summary>
            /// Page 8: eleven bytes consumed, eight values stored.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
                br.ReadByte();                  // 0x0A Нет данных  
            }
        }
        /// <summary>
        /// Decoder with the same layout as e43: 11-byte pages, ten page ids, FuelPKpa on page 0,
        /// BackPKpa at the end of page 2, PWM 3 target and current on page 3 and six PWM duties on
        /// page 9.
        /// </summary>
        private class InfoPacket_e53 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "e53";
            public byte InfoPacketId { get; } = 0x01;
            
            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Ten pages, ids 0–9.
            /// </summary>
            const int SlowPacketCount = 10;
            const int InfoPacketSize = 37;
            const int SlowPacketSize = 11;

            /// <summary>
            /// Id 9 goes to the PWM page; ids above it are ignored.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                    case 9: TInfoPacketSlow9(buf); break;
                }
            }
            /// <summary>
            /// Period 5000 gives 2000 rpm.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            double knockV;
            /// <summary>
            /// Example: held 3.0, raw 0 → 3.0 − 0.15 = 2.85.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             double knockR;
            /// <summary>
            /// Example: held 0, raw 4 → 1.0 at once.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// Fast block to byte 23, page id at 24, 11 page bytes from 25.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                // Quarter steps: raw −20 gives −5.0.
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // Period 7500 gives about 1333.3.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                // Dispatch to one of the ten page methods, or to none for unknown ids.
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0: FuelPKpa at 4–5, raw Lambda2 at 10.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                // Unsigned: 0x90 0x01 gives 400.
                val["FuelPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
                val["Lambda2"] = br.ReadByte();                  // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1: byte 10 consumed, not stored.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                val["IdlePos"] = br.ReadByte() * 100.0 / 256.0;  // 0x05  Положение ХХ
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 
                br.ReadByte();                        // 0x0A Нет данных
            }
            /// <summary>
            /// Page 2 fills all 11 bytes, with BackPKpa at byte 10.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                val["InjAngle"] = br.ReadSByte();     // 0x05 Угол начала впрыска форсунки
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]
                // Byte times two: 90 gives 180.
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]

            }
            /// <summary>
            /// Page 3 ends with Pwm3DTarget at byte 9 and Pwm3DCurr at byte 10.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                val["Pwm3DTarget"] = br.ReadByte()*100.0/256.0; // 0x08 Задание ШИМ 3 
                // Raw 64 gives 25.0.
                val["Pwm3DCurr"] = br.ReadByte()*100.0/256.0; // 0x008 Текущее заполнение ШИМ 3
            }
            /// <summary>
            /// Page 4: four 16-bit values and FuelComposition at byte 8.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
                val["FuelComposition"] = br.ReadByte() * 100.0 / 256.0; // 0x008 Содержание спирта в топливе 
            }
            /// <summary>
            /// Page 5: all 11 bytes consumed, seven stored.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода 
                br.ReadByte(); // 0x07 АЦП датчика состава топлива (на текущий момент не используется)
                br.ReadByte(); // 0x08 АЦП датчика давления топлива (на текущий момент не используется)
                br.ReadByte(); // 0x09 АЦП датчика давления в картере (на текущий момент не используется)
                br.ReadByte(); // 0x0A АЦП датчика напряжения бортовой сети (на текущий момент не используется) 
            }
            /// <summary>
            /// Page 6: ten inputs and one dropped byte.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
                br.ReadByte(); // 0x0A разряд =4
            }
            /// <summary>
            /// Page 7: bytes 9 and 10 dropped.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x09 Нет данных  
                br.ReadByte();                          // 0x0A Нет данных  
               
            }
            /// <summary>
            /// Page 8: eleven bytes consumed.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
                br.ReadByte();                  // 0x0A Нет данных  
            }
            /// <summary>
            /// Page 9: six duties at bytes 0–5, five dropped bytes.
            /// </summary>
            private void TInfoPacketSlow9(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                val["Pwm1Duty"] = br.ReadByte()*100.0/256.0; // 0x00 Заполнение ШИМ 1
                val["Pwm2Duty"] = br.ReadByte()*100.0/256.0; // 0x01 Заполнение ШИМ 2
                // Raw 192 gives 75.0.
                val["Pwm3Duty"] = br.ReadByte()*100.0/256.0; // 0x02 Заполнение ШИМ 3
                val["Pwm4Duty"] = br.ReadByte()*100.0/256.0; // 0x03 Заполнение ШИМ 4
                val["Pwm5Duty"] = br.ReadByte()*100.0/256.0; // 0x04 Заполнение ШИМ 5
                val["Pwm6Duty"] = br.ReadByte()*100.0/256.0; // 0x05 Заполнение ШИМ 6
                br.ReadByte();                                    // 0x06 Нет данных  
                br.ReadByte();                                    // 0x07 Нет данных  
                br.ReadByte();                                    // 0x08 Нет данных  
                br.ReadByte();                                    // 0x09 Нет данных  
                br.ReadByte();                                    // 0x0A Нет данных  
            }
        }
        /// <summary>
        /// Decoder with the same layout as e44: like e43 but with LambdaCorrFast2 at the end of
        /// page 1, InjEndAngle4 in place of InjAngle on page 2, and page 5 reading ten of its
        /// eleven bytes.
        /// </summary>
        private class InfoPacket_e54 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "e54";
            public byte InfoPacketId { get; } = 0x01;
            
            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Ten pages, ids 0–9.
            /// </summary>
            const int SlowPacketCount = 10;
            const int InfoPacketSize = 37;
            const int SlowPacketSize = 11;

            /// <summary>
            /// Ids above 9 leave slow keys unchanged.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                    case 9: TInfoPacketSlow9(buf); break;
                }
            }
            /// <summary>
            /// Period 3000 gives about 3333.3 rpm.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            double knockV;
            /// <summary>
            /// Example: held 4.0, raw 0 → 4.0 − 0.2 = 3.8.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             double knockR;
            /// <summary>
            /// Example: held 6.0, raw 16 → 4.0 is lower, so 6.0 − 0.1 = 5.9.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// Same frame layout as e44; fast keys first, page keys only for the page named at byte
            /// 24.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // Period 10000000 cannot occur from a 16-bit read; the longest period, 65535,
                // gives about 152.6.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                // Raw 160 gives 1.25.
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                // Up to 11 bytes from offset 25.
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0: FuelPKpa at 4–5 and raw Lambda2 at 10.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                val["FuelPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
                val["Lambda2"] = br.ReadByte(); // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1 ends with signed LambdaCorrFast2 at byte 10.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                val["IdlePos"] = br.ReadByte() * 100.0/256.0;  // 0x05  Положение ХХ
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 
                // Signed: 0x0A gives 10 and 0xF6 gives −10.
                val["LambdaCorrFast2"] = br.ReadSByte();   // 0x0A  Кор. л. (быстрая) 2
            }
            /// <summary>
            /// Page 2: InjEndAngle4 at byte 5 and BackPKpa at byte 10.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                val["InjEndAngle4"] = br.ReadSByte();     // 0x05 Угол окончания впрыска форсунки 4-го цилиндра
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]

            }
            /// <summary>
            /// Page 3: PWM 3 target at byte 9 and current at byte 10.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                val["Pwm3DTarget"] = br.ReadByte()*100.0/256.0; // 0x08 Задание ШИМ 3 
                val["Pwm3DCurr"] = br.ReadByte()*100.0/256.0; // 0x008 Текущее заполнение ШИМ 3
            }
            /// <summary>
            /// Page 4: FuelComposition at byte 8, bytes 9–10 unread.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
                val["FuelComposition"] = br.ReadByte() * 100.0 / 256.0; // 0x008 Содержание спирта в топливе 
            }
            /// <summary>
            /// Page 5 drops three bytes after the seven stored values; byte 10 is not read.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода 
                br.ReadByte(); // 0x07 АЦП датчика состава топлива (на текущий момент не используется)
                br.ReadByte(); // 0x08 АЦП датчика давления топлива (на текущий момент не используется)
                br.ReadByte(); // 0x09 АЦП датчика давления в картере (на текущий момент не используется)
            }
            /// <summary>
            /// Page 6: ten inputs and one dropped byte.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
                br.ReadByte(); // 0x0A разряд =4
            }
            /// <summary>
            /// Page 7: bytes 9 and 10 dropped.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x09 Нет данных  
                br.ReadByte();                          // 0x0A Нет данных  
               
            }
            /// <summary>
            /// Page 8: eleven bytes consumed, eight values stored.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
                br.ReadByte();                  // 0x0A Нет данных  
            }
            /// <summary>
            /// Page 9: six duties and five dropped bytes.
            /// </summary>
            private void TInfoPacketSlow9(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                val["Pwm1Duty"] = br.ReadByte()*100.0/256.0; // 0x00 Заполнение ШИМ 1
                val["Pwm2Duty"] = br.ReadByte()*100.0/256.0; // 0x01 Заполнение ШИМ 2
                val["Pwm3Duty"] = br.ReadByte()*100.0/256.0; // 0x02 Заполнение ШИМ 3
                val["Pwm4Duty"] = br.ReadByte()*100.0/256.0; // 0x03 Заполнение ШИМ 4
                val["Pwm5Duty"] = br.ReadByte()*100.0/256.0; // 0x04 Заполнение ШИМ 5
                val["Pwm6Duty"] = br.ReadByte()*100.0/256.0; // 0x05 Заполнение ШИМ 6
                br.ReadByte();                                    // 0x06 Нет данных  
                br.ReadByte();                                    // 0x07 Нет данных  
                br.ReadByte();                                    // 0x08 Нет данных  
                br.ReadByte();                                    // 0x09 Нет данных  
                br.ReadByte();                                    // 0x0A Нет данных  
            }
        }
        
        /// <summary>
        /// Decoder with the same layout as e52: 11-byte pages, nine page ids, FuelDifPKpa and
        /// Lambda2 on page 0, BackPKpa at byte 9 of page 3 and FuelComposition on page 4, held in
        /// its own instance.
        /// </summary>
        private class InfoPacket_e59 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "e59";
            public byte InfoPacketId { get; } = 0x01;
            
            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Nine pages, ids 0–8.
            /// </summary>
            const int SlowPacketCount = 9;
            const int InfoPacketSize = 37;
            const int SlowPacketSize = 11;

            /// <summary>
            /// No PWM page here; id 9 is ignored.
            /// </summary>
            void ParseSlowPacket(int id, byte[] buf) 
            { 
                switch (id)
                {
                    case 0: TInfoPacketSlow0(buf); break;
                    case 1: TInfoPacketSlow1(buf); break;
                    case 2: TInfoPacketSlow2(buf); break;
                    case 3: TInfoPacketSlow3(buf); break;
                    case 4: TInfoPacketSlow4(buf); break;
                    case 5: TInfoPacketSlow5(buf); break;
                    case 6: TInfoPacketSlow6(buf); break;
                    case 7: TInfoPacketSlow7(buf); break;
                    case 8: TInfoPacketSlow8(buf); break;
                }
            }
            /// <summary>
            /// Period 4000 gives 2500 rpm.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (10000000 / x); }

            double knockV;
            /// <summary>
            /// Example: held 2.5, raw 64 → 1.25 is lower, so 2.5 − 0.0625 = 2.4375.
            /// </summary>
            double PeakKnockVoltage(double x)
            {
                double dif = (x * (5000.0 / 256.0 / 1000.0)) - knockV;
                if (dif < 0) dif *= 0.05;
                knockV += dif;
                return knockV;    
            }

             double knockR;
            /// <summary>
            /// Example: held 0, raw 20 → 5.0 at once.
            /// </summary>
            double PeakKnockRetard(double x)
            {
                double dif = (x * (90.0 / 360.0)) - knockR;
                if (dif < 0) dif *= 0.05;
                knockR += dif; 
                return knockR;
            }

            /// <summary>
            /// Fast block at bytes 2–23, page id at 24, up to 11 page bytes.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                br.ReadByte();   // Длина пакета
                br.ReadByte();   // Тип пакета

                val["Runlevel"] = br.ReadByte();    // 0x02 Уровень работоспособности
                val["Angle"] = br.ReadInt16() * 0.25;     // 0x03 Угол опережения
                val["Rashod"] = br.ReadByte() * 1.0 / 16.0;   // 0x05 Расход воздуха
                // Period 3000 gives about 3333.3.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16());     // 0x06 Обороты
                val["InjTime"] = br.ReadUInt16() * 0.004;    // 0x08 Время впрыска
                val["KnockVoltage"] = PeakKnockVoltage(br.ReadByte());  // 0x0A Фактическое напряжение датчика детонации [В]
                val["Tps"] = br.ReadByte() * (100.0 / 255.0);     // 0x0B Положение дросселя
                val["DbwCurrPos"] = br.ReadByte() * (100.0 / 255.0);  // 0x0C Текущее положение ЭДЗ [%]
                val["MapKpa"] = (br.ReadByte() * 2);  // 0x0D Абсолютное давление во впускном коллекторе [кПа]
                val["Lambda"] = br.ReadByte() / 128.0;      // 0x0E Сигнал с датчика кислорода [Лямбда]
                val["CylNo"] = br.ReadByte();       // 0x0F Текущий цилиндр
                val["TransientCorr"] = br.ReadSByte();    // 0x10 Коррекция при ускорении\замедлении
                val["Speed"] = br.ReadByte();       // 0x11 Скорость [км\ч]
                val["KnockVoltagePerCyl"] = br.ReadByte();   // 0x12 Фактическое напряжение датчика детонации в цилиндрах
                val["KnockRetard"] = PeakKnockRetard(br.ReadByte());  // 0x13  Реакция на детонацию [градусы]
                val["TmrDifPerCyl"] = br.ReadSByte();         // 0x14 Отклонения распила во впускном газопроводе [градусы]
                val["Debug1"] = br.ReadByte();      // 0x15  Вспомогательные данные 1 (число)
                val["Debug2"] = br.ReadInt16();      // 0x16  Вспомогательные данные 2 (число)

                //------- Медленный пакет -------
                byte id = br.ReadByte();
                // Up to 11 bytes; a frame shorter than 36 bytes makes the page method throw when
                // it reaches the missing bytes.
                byte[] slow_pkt = br.ReadBytes(SlowPacketSize);
                ParseSlowPacket(id, slow_pkt);
            }
          
            /// <summary>
            /// Page 0: FuelDifPKpa at bytes 4–5, raw Lambda2 at byte 10.
            /// </summary>
            private void TInfoPacketSlow0(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
            
                val["CorrAngle"] = br.ReadSByte();   // Текущая коррекция УОЗ
                val["LambdaTarget"] = br.ReadByte();   // Заданное значение Л
                val["LambdaCorrFast"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (быстрая)
                val["LambdaCorrSlow"] = br.ReadSByte();   // Кор. л. на карбюраторный эффект (медл.)
                val["FuelDifPKpa"] = br.ReadUInt16();    // Разн. давлений в рампе ТНВД [кПа]
                val["DwellTime"] = br.ReadByte();     // Текущее время накопления
                val["Voltage"] = br.ReadByte() * 0.1; // Напряжение бортовой сети [В] 
                val["GearNo"] = br.ReadSByte();   // 0x07 Передача в коробке
                val["DbwCommandedPos"] = br.ReadByte();  // Задание выхода ИМРХХ
                val["Lambda2"] = br.ReadByte(); // Задание выхода ИМРХХ
            }
            /// <summary>
            /// Page 1: byte 10 consumed, not stored.
            /// </summary>
            private void TInfoPacketSlow1(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["FlagMajor"] = br.ReadByte();    // 0x00  flag_major
                val["FlagMinor"] = br.ReadByte();    // 0x01  flag_minor
                val["FlagNotify"] = br.ReadByte();    // 0x02  flag_notify
                val["FlagNotify2"] = br.ReadByte();    // 0x03  flag_notify2
                val["FlagProtection"] = br.ReadByte(); // 0x04  flag_protection
                val["IdlePos"] = br.ReadByte() * 100.0 / 256.0;  // 0x05  Положение ХХ
                val["Airflow"] = br.ReadUInt16();   // 0x06  Продувка УКС [%]
                val["BoostDuty"] = br.ReadByte();     // 0x08  Задание УЗДЗ (Заполнение ШИМ)
                val["BoostTarget"] = br.ReadByte();   // 0x09  Задание УЗДЗ 
                br.ReadByte();                        // 0x0A Нет данных
            }
            /// <summary>
            /// Page 2 reads ten of eleven bytes.
            /// </summary>
            private void TInfoPacketSlow2(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["EgrCurrentPos"] = br.ReadByte();    // 0x00 Положение ЭГР
                val["EgrTargetPos"] = br.ReadByte();     // 0x01 Задание ЭГР
                val["InjDutyCycle"] = br.ReadByte();     // 0x02 Скважность импульса форсунки
                val["InjLagTime"] = br.ReadInt16();       // 0x03 Задержка впрыска форсунки
                val["InjAngle"] = br.ReadSByte();     // 0x05 Угол начала впрыска форсунки
                val["FuelPressureCoef"] = br.ReadByte(); // 0x06 Коэффициент поправки топлива в форсунках
                val["AirChargeT"] = br.ReadSByte();    // 0x07 Темпер. воздуха после воздушного фильтра [грд]
                val["InjAirChargeCorr"] = br.ReadSByte();  // 0x08 Коррекция по температуре воздуха T-Air
                val["Speed2"] = br.ReadByte();       // 0x09 Скорость [км/ч]

            }
            /// <summary>
            /// Page 3: BackPKpa at byte 9.
            /// </summary>
            private void TInfoPacketSlow3(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["IgnAccelCorrDelta"] = br.ReadInt16();   // 0x00 Угол УОЗ - AccelCorr
                val["Vvt1CurrAngle"] = br.ReadSByte();    // 0x01 Vvt Cyl1,2 Current Angle
                val["Vvt1TargetAngle"] = br.ReadSByte();  // 0x02 Vvt Cyl1,2 Target Angle
                val["Vvt2CurrAngle"] = br.ReadSByte();    // 0x03 Vvt Cyl3,4 Current Angle
                val["Vvt2TargetAngle"] = br.ReadSByte();  // 0x04 Vvt Cyl3,4 Target Angle
                val["Vvt1bCurrAngle"] = br.ReadSByte();   // 0x05 Vvt Cyl5,6 Current Angle
                val["Vvt2bCurrAngle"] = br.ReadSByte();   // 0x06 Vvt Cyl7,8 Current Angle
                val["TcsCorr"] = br.ReadByte();     // 0x07 Скользящие обороты TCS
                val["BackPKpa"] = br.ReadByte() * 2;    // 0x08 Давление за турбиной[кПа]
            }
            /// <summary>
            /// Page 4: FuelComposition at byte 8.
            /// </summary>
            private void TInfoPacketSlow4(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["TripFuel"] = br.ReadUInt16() * 0.01;        // 0x00 Расход бензина за поездку
                val["TripPath"] = br.ReadUInt16() * 0.1;         // 0x02 Путь за поездку[км]
                val["CurrFuelCons"] = br.ReadUInt16() * 0.1;     // 0x04 Мгновенный расход бензина[л/ч]
                val["TripFuelCons"] = br.ReadUInt16() * 0.1;     // 0x06 Средний расход бензина[л/ч]           
                val["FuelComposition"] = br.ReadByte() * 100.0 / 256.0; // 0x008 Содержание спирта в топливе 
            }
            /// <summary>
            /// Page 5 consumes all 11 bytes and stores seven.
            /// </summary>
            private void TInfoPacketSlow5(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["AdcTps"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x00 АЦП датчика ТПС
                val["AdcCt"] = br.ReadByte() * 5000.0 / 256000.0;    // 0x01 АЦП датчика температуры двигателя
                val["AdcIat"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x02 АЦП датчика температуры воздуха
                val["DbwAdc1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП 1 Положения ДПДЗ
                val["DbwAdc2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП 2 Положения ДПДЗ
                val["AdcMap"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП датчика ДАД
                val["AdcLambda"] = br.ReadByte() * 5000.0 / 256000.0;   // 0x06 АЦП датчика кислорода 
                br.ReadByte(); // 0x07 АЦП датчика состава топлива (на текущий момент не используется)
                br.ReadByte(); // 0x08 АЦП датчика давления топлива (на текущий момент не используется)
                br.ReadByte(); // 0x09 АЦП датчика давления в картере (на текущий момент не используется)
                br.ReadByte(); // 0x0A АЦП датчика напряжения бортовой сети (на текущий момент не используется) 
            }
            /// <summary>
            /// Page 6: ten inputs, one dropped byte.
            /// </summary>
            private void TInfoPacketSlow6(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));
                // электроника P5
                val["AdcAn1"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x00 АЦП Аналоговый вход 1 (B1690)
                val["AdcAn2"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x01 АЦП Аналоговый вход 2 (B1700)
                val["AdcAn3"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x02 АЦП Аналоговый вход 3 (B1710)
                val["AdcAn4"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x03 АЦП Аналоговый вход 4 (B1341)
                val["AdcAn5"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x04 АЦП Аналоговый вход 5 (B1381)
                val["AdcAn6"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x05 АЦП Аналоговый вход 6 (B1391)
                val["AdcAn7"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x06 АЦП Аналоговый вход 7 (B6430)
                val["AdcAn8"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x07 АЦП Аналоговый вход 8  (B1400) 
                val["AdcAn9"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x08 АЦП Аналоговый вход 9  (E1320) 
                val["AdcAn10"] = br.ReadByte() * 5000.0 / 256000.0;  // 0x09 АЦП Аналоговый вход 10  (E4620) 
                br.ReadByte(); // 0x0A разряд =4
            }
            /// <summary>
            /// Page 7: bytes 9 and 10 dropped.
            /// </summary>
            private void TInfoPacketSlow7(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["InputState"] = br.ReadByte();      // 0x00 Состояние входов
                val["OutputState"] = br.ReadUInt16();    // 0x01 Состояние выходов
                val["DbwDriverStatus"] = br.ReadByte();  // 0x03 Состояние дросселя
                val["DbwSystemStatus"] = br.ReadByte();  // 0x04 Состояние системы ЭДЗ
                val["GasState"] = br.ReadByte();        // 0x05 Состояние ГБО
                val["ATTemp"] = br.ReadSByte();       // 0x06 Температура АКПП
                val["ATState"] = br.ReadByte();         // 0x07 Состояние АКПП
                val["FuelLevel"] = br.ReadByte();       // 0x08 Уровень топлива
                br.ReadByte();                          // 0x09 Нет данных  
                br.ReadByte();                          // 0x0A Нет данных  
               
            }
            /// <summary>
            /// Page 8: eleven bytes consumed.
            /// </summary>
            private void TInfoPacketSlow8(byte[] buf) 
            {
                var br =  new BinaryReader(new MemoryStream(buf));

                val["Clt"] = br.ReadSByte();    // 0x00 Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // 0x01 Температура воздуха [грд]
                val["OilT"] = br.ReadByte();    // 0x02 Температура масла [грд]
                val["FuelT"] = br.ReadSByte();  // 0x03 Температура топлива [грд]     
                br.ReadByte();                  // 0x04 Нет данных  
                val["Egt1"] = br.ReadUInt16();  // 0x05 Температура выхлопа после грм
                val["Egt2"] = br.ReadUInt16();  // 0x07 Температура выхлопа после катализатора   
                val["OilP"] = br.ReadByte() * 0.1; // 0x09 Давление масла   [бар]       
                br.ReadByte();                  // 0x0A Нет данных  
            }
        }
        /// <summary>
        /// Decoder for a flat frame with no slow pages, read in one pass of 50 bytes. Unlike the
        /// e-series it stores the two header bytes as Length and Type, converts the period with
        /// 6250000 instead of 10000000, keeps no peak-hold state, and uses its own scales for
        /// Angle, InjTime and several other shared keys.
        /// </summary>
        private class InfoPacket_j40 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "j40";
            public byte InfoPacketId { get; } = 0x01;

            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }
            /// <summary>
            /// Zero pages: ParseInfoPacket below reads no page id and every key is rewritten on
            /// each packet.
            /// </summary>
            const int SlowPacketCount = 0;
            const int InfoPacketSize = 51;
            const int SlowPacketSize = 0;

            void ParseSlowPacket(int id, byte[] buf) 
            { 
                //Error: no slow pkts
            }
            /// <summary>
            /// 6250000 divided by the period: 3125 gives 2000 and 6250 gives 1000; 0 gives 0 rather
            /// than infinity.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (6250000 / x); }

            /// <summary>
            /// Every byte read is stored, header included, so Length and Type appear in the table
            /// only after a j-series packet. Offsets: Rpm 7–8, InjTime 10–11, Airflow 33–34,
            /// InjLagTime 35–36, TripFuel 38–41, Debug2 48–49; a frame shorter than 50 bytes throws
            /// EndOfStreamException after the earlier keys are written.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));
                
                // Stored as a number, not compared with buf.Length.
                val["Length"] = br.ReadByte();    // Длина пакета
                val["Type"] = br.ReadByte();    // Тип пакета
                val["Runlevel"] = br.ReadByte();    // Уровень работоспособности
                val["InfoFlag"] = br.ReadByte();    // infoflag
                val["Errors"] = br.ReadByte();    // errors
                // Raw 100 gives 1.961; 255 gives about 5.0.
                val["AfsOut"] = 0.01961 *br.ReadByte(); // afsout
                val["Rashod"] =  br.ReadByte()/16.0; // Расход воздуха
                // Period 6250 gives 1000.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16()); // Обороты
                val["InjCount"] = br.ReadByte(); //отсчёты для обновления время впрыска
                // Steps of 0.0064: 1000 counts give 6.4.
                val["InjTime"] = br.ReadUInt16() * 0.0064;    // Время впрыска обновляется каждые injcount отсчетов
                // Signed: 0xF6 gives −10.
                val["Clt"] = br.ReadSByte();    // Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // Температура воздуха [грд]
                // Tenths: 141 gives 14.1.
                val["Voltage"] = br.ReadByte() * 0.1;  // Напряжение бортовой сети [В] 
                val["Tps"] = br.ReadByte() * (100.0 / 255.0); // подТПС  аналоговый сигнал с датчика положения дросселя (80)
                // 0.01953125 per count, the same factor as 5000/256000 in the e-series pages: 200
                // gives 3.90625.
                val["AdcTps"] = br.ReadByte()*0.01953125; /// adctps  aналоговый сигнал с аналого-цифрового преобразователя датчика положения дросселя (a0)
                val["AdcCt"] = br.ReadByte()*0.01953125; /// adctemp  aналоговый сигнал с аналого-цифрового преобразователя датчика температуры двигателя (a1)
                val["AdcIat"] = br.ReadByte()*0.01953125; /// adcgat  aналоговый сигнал с аналого-цифрового преобразователя датчика температуры воздуха (a2)
                val["AdcLambda"] = br.ReadByte()*0.01953125; /// adclambda  aналоговый сигнал с аналого-цифрового преобразователя датчика кислорода (a3)
                val["Lambda"] = br.ReadByte()/128.0; // Лямбда по датчику кислорода
                // Divided by 255: 51 gives 20.0.
                val["Duty"] = br.ReadByte() * (100.0 / 255.0); // Требуемая скважность 
                val["IOState"] = br.ReadByte(); // Состояние входов/ выходов contactstate
                // Signed byte at offset 23: 0xFD gives −3.
                val["LambdaCorrFast"] = br.ReadSByte(); // Текущая коррекция по кислороду (быстрая) near_lam
                val["LambdaCorrSlow"] = br.ReadSByte(); // Текущая коррекция по кислороду (медленная) far_lam
                // 0.390625 is 100/256, so 128 gives 50 and 255 gives 99.609375, matching IdlePos
                // in the e-series.
                val["IdlePos"] = br.ReadByte()*0.390625;  // положение ХХ в процентах
                // Byte times two at offset 26: 45 gives 90.
                val["MapKpa"] = br.ReadByte()*2; // Давление во впускном коллекторе
                val["InfoFlag2"] = br.ReadByte(); // infoflag2
                val["InfoFlagCutOff"] = br.ReadByte(); // infoflagcutoff
                // 0.0078125 is 1/128, the same scale as Lambda: 120 gives 0.9375.
                val["LambdaTarget"] = br.ReadByte() * 0.0078125;  // Требуемая лямбда
                val["AccelTotalCorr"] = br.ReadSByte();  // accelT
                val["InjIatCorr"] = br.ReadSByte();  // emprcorr коррекция подачи топлива от температуры воздуха imp_cor
                val["ExtAngle"] = br.ReadByte();  // Угол ОИ
                // Signed 16-bit here, whereas the e-series pages read Airflow as unsigned.
                val["Airflow"] = br.ReadInt16(); // Продувка УКС ind_fil
                // Signed 16-bit at bytes 35–36.
                val["InjLagTime"] = br.ReadInt16();  // Требуемая задержка форсунки rcp
                val["AirChargeTemp"] = br.ReadSByte();  // темпер. воздуха после воздушного фильтра gaf
                // Unsigned 32-bit at bytes 38–41 in steps of 0.00001: 1234567 gives 12.34567.
                val["TripFuel"] = 0.00001*br.ReadUInt32();  // топливо за поездку
                val["AdcMap"] = br.ReadByte()*0.01953125; //  adcmap aналоговый сигнал с аналого-цифрового преобразователя ДАД
                // Signed half steps: 20 gives 10.0 and 0xEC gives −10.0; the e-series stores Angle
                // from a 16-bit quarter-unit value instead.
                val["Angle"] = br.ReadSByte()*0.5; //  удерживаемый угол УОЗ
                // Signed 16-bit at bytes 44–45, stored unscaled.
                val["AngleAccelCorr"] = br.ReadInt16() ; // angle_accelcorr
                // Tenths: 25 gives 2.5.
                val["Dwell"] = br.ReadByte()*0.1; // Накопление dwell
                val["Debug1"] = br.ReadByte(); // debug1
                // Unsigned here, so 0xFFFF reads as 65535.
                val["Debug2"] = br.ReadUInt16(); // debug2
            }
          
        }

        /// <summary>
        /// Decoder for the same 50-byte flat frame as j40 except bytes 32–36: byte 32 is stored as
        /// __ExtAngle, and where j40 reads a 16-bit InjLagTime this decoder reads a signed
        /// InjEndAngle at 35 and a byte stored as _free at 36, so every later field keeps the j40
        /// offset.
        /// </summary>
        private class InfoPacket_j41 : IInfoPacket
        {
            public string ProtocolVersionCode { get; } = "j41";
            public byte InfoPacketId { get; } = 0x01;

            private Dictionary<string, double> val;
            public void BindDictionary(Dictionary<string, double> dict)
            {
                val = dict;
            }

            /// <summary>
            /// No pages; the whole frame is decoded by ParseInfoPacket alone.
            /// </summary>
            const int SlowPacketCount = 0;
            const int InfoPacketSize = 51;
            const int SlowPacketSize = 0;

            void ParseSlowPacket(int id, byte[] buf) 
            { 
                //Error: no slow pkts
            }
            /// <summary>
            /// Same 6250000 constant as j40: period 12500 gives 500.
            /// </summary>
            double PeriodToRpm(double x) { return (x <= 0) ? 0 : (6250000 / x); }

            /// <summary>
            /// Every key this method writes is rewritten on each packet. ExtAngle and InjLagTime
            /// are not written here, so after switching from j40 they keep whatever the last j40
            /// packet stored.
            /// </summary>
            public void ParseInfoPacket(byte[] buf)
            {
                var br = new BinaryReader(new MemoryStream(buf));

                val["Length"] = br.ReadByte();    // Длина пакета
                val["Type"] = br.ReadByte();    // Тип пакета
                val["Runlevel"] = br.ReadByte();    // Уровень работоспособности
                val["InfoFlag"] = br.ReadByte();    // infoflag
                val["Errors"] = br.ReadByte();    // errors
                val["AfsOut"] = 0.01961 *br.ReadByte(); // afsout
                val["Rashod"] =  br.ReadByte()/16.0; // Расход воздуха
                // Little-endian at bytes 7–8: 0x6A 0x18 gives 6250, so 1000 rpm.
                val["Rpm"] = PeriodToRpm(br.ReadUInt16()); // Обороты
                val["InjCount"] = br.ReadByte(); //отсчёты для обновления время впрыска
                // Steps of 0.0064: 500 counts give 3.2.
                val["InjTime"] = br.ReadUInt16() * 0.0064;    // Время впрыска обновляется каждые injcount отсчетов
                val["Clt"] = br.ReadSByte();    // Температура двигателя [грд]
                val["Iat"] = br.ReadSByte();    // Температура воздуха [грд]
                val["Voltage"] = br.ReadByte() * 0.1;  // Напряжение бортовой сети [В] 
                val["Tps"] = br.ReadByte() * (100.0 / 255.0); // подТПС  аналоговый сигнал с датчика положения дросселя (80)
                // Raw 255 gives about 4.98.
                val["AdcTps"] = br.ReadByte()*0.01953125; /// adctps  aналоговый сигнал с аналого-цифрового преобразователя датчика положения дросселя (a0)
                val["AdcCt"] = br.ReadByte()*0.01953125; /// adctemp  aналоговый сигнал с аналого-цифрового преобразователя датчика температуры двигателя (a1)
                val["AdcIat"] = br.ReadByte()*0.01953125; /// adcgat  aналоговый сигнал с аналого-цифрового преобразователя датчика температуры воздуха (a2)
                val["AdcLambda"] = br.ReadByte()*0.01953125; /// adclambda  aналоговый сигнал с аналого-цифрового преобразователя датчика кислорода (a3)
                val["Lambda"] = br.ReadByte()/128.0; // Лямбда по датчику кислорода
                val["Duty"] = br.ReadByte() * (100.0 / 255.0); // Требуемая скважность 
                val["IOState"] = br.ReadByte(); // Состояние входов/ выходов contactstate
                val["LambdaCorrFast"] = br.ReadSByte(); // Текущая коррекция по кислороду (быстрая) near_lam
                val["LambdaCorrSlow"] = br.ReadSByte(); // Текущая коррекция по кислороду (медленная) far_lam
                // Raw 64 gives 25.0.
                val["IdlePos"] = br.ReadByte()*0.390625;  // положение ХХ в процентах
                val["MapKpa"] = br.ReadByte()*2; // Давление во впускном коллекторе
                val["InfoFlag2"] = br.ReadByte(); // infoflag2
                val["InfoFlagCutOff"] = br.ReadByte(); // infoflagcutoff
                // Raw 128 gives 1.0.
                val["LambdaTarget"] = br.ReadByte()* 0.0078125;  // Требуемая лямбда
                val["AccelTotalCorr"] = br.ReadSByte();  // accelT
                val["InjIatCorr"] = br.ReadSByte();  // emprcorr коррекция подачи топлива от температуры воздуха imp_cor
                // Byte 32, stored under a key with leading underscores, so a lookup of ExtAngle
                // does not see it.
                val["__ExtAngle"] = br.ReadByte();  // Угол ОИ
                val["Airflow"] = br.ReadInt16(); // Продувка УКС ind_fil
                // Signed single byte at offset 35: 0xF0 gives −16.
                val["InjEndAngle"] = br.ReadSByte();  // Требуемая задержка форсунки rcp
                // Byte 36 is stored as-is under _free; reading it keeps AirChargeTemp at offset 37
                // as in j40.
                val["_free"] = br.ReadByte();
                val["AirChargeTemp"] = br.ReadSByte();  // темпер. воздуха после воздушного фильтра gaf
                // Bytes 38–41: 100000 gives 1.0.
                val["TripFuel"] = 0.00001*br.ReadUInt32();  // топливо за поездку
                val["AdcMap"] = br.ReadByte()*0.01953125; //  adcmap aналоговый сигнал с аналого-цифрового преобразователя ДАД
                // Signed half steps: 30 gives 15.0.
                val["Angle"] = br.ReadSByte()*0.5; //  удерживаемый угол УОЗ
                val["AngleAccelCorr"] = br.ReadInt16() ; // angle_accelcorr
                val["Dwell"] = br.ReadByte()*0.1; // Накопление dwell
                val["Debug1"] = br.ReadByte(); // debug1
                // Unsigned 16-bit at bytes 48–49, the last two bytes read.
                val["Debug2"] = br.ReadUInt16(); // debug2
            }
         
        }
        #endregion

    }
}
