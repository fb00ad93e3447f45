/*
 * Maps calibration parameters onto raw byte buffers and exposes them as typed, scaled values.
 * ParamItemRaw reads and writes one integer of a Param.Type at a fixed offset in a byte array it
 * shares with the caller, clamping to the type's range. ParamItem adds the Mult scale, Precision
 * rounding and Min/Max clamping on top, plus enum item lists and single-bit flags. Param supplies
 * each type's size and raw range. ParamListFactory picks a parameter list by platform, and
 * ParamListBase gives those lists lookup by name and helpers that derive field names and offsets
 * from struct layouts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Runtime.InteropServices;


namespace Invent.Calibrations
{
    /// <summary>
    /// Pairs a name with an offset; for value fields the offset is a byte position in the parameter
    /// buffer, while Bit() reuses it as a bit number.
    /// </summary>
    public record FieldInfo
    {
        public string Name;
        public int Offset;

        public FieldInfo(string name, int offset)
        {
            Name = name;
            Offset = offset;
        }
    }

    /// <summary>
    /// A param value
    /// </summary>
    public class ParamItem : ParamItemRaw
    {
        /// <summary> Param name without namespace </summary>
        public readonly string Name = "";
        public string Group = "";
        /// <summary> Localized param name </summary>
        public string Label = "";
        /// <summary> Param description </summary>
        public string Desc = "";
        /// <summary> Increment (in knobs) </summary>
        public double Increment = 1;
        /// <summary> Multiplier. Raw param * Mult = real value </summary>
        public double Mult = 1;
        /// <summary>
        /// Min and Max bound physical values in Value; they start as the raw type limits converted
        /// through RawToVal.
        /// </summary>
        public double Min;
        public double Max;
        public double Default;
        /// <summary>
        /// Digits passed to Utils.RoundTo when a raw value is turned into a physical one.
        /// </summary>
        public int Precision;
        /// <summary>
        /// Choice labels for enum items; filled only by the enum constructor.
        /// </summary>
        public List<string> ItemsList = new();
        public string OnLabel = "";
        public string OffLabel = "";

        // bit field parameter item
        public readonly int bitNo;

        /// <summary> Constructor for value parameter item</summary>
        /// <param name="storage"> byte array to save the value </param>
        /// <param name="field"> Memory map field from the storage  </param>
        public ParamItem(string group, byte[] storage, Param.Type type, FieldInfo field) : base(storage, type, field.Offset)
        {
            Group = group;
            Name = field.Name;
            FinishConstructor();
        }

        /// <summary> Constructor for enum parameter item</summary>
        /// <param name="storage"> byte array to save the value </param>
        /// <param name="field"> Memory map field from the storage  </param>
        public ParamItem(string group, byte[] storage, FieldInfo field, string ItemsListCsv) : base(storage, Param.Type.enum8, field.Offset)
        {
            Group = group;
            Name = field.Name;
            // Strips the first and last characters and splits on "','", so "'Off','On'" gives
            // ["Off","On"]; a string of five characters or fewer leaves the list empty.
            if (ItemsListCsv.Length > 5)
            {
                ItemsList = ItemsListCsv.Substring(1, ItemsListCsv.Length - 2).Split("','").ToList();
            }

            FinishConstructor();
        }

        /// <summary> Constructor for bitfield parameter item</summary>
        /// <param name="storage"> byte array to save the value </param>
        /// <param name="field"> Memory map field from the storage  </param>
        /// <param name="bit"> Memory map field of the bit  </param>
        public ParamItem(string group, byte[] storage, FieldInfo field, FieldInfo bit) : base(storage, Param.Type.bitfield8, field.Offset)
        {
            Group = group;
            // Joins the byte field and bit names with a dot, giving each flag in a byte its own
            // entry.
            Name = $"{field.Name}.{bit.Name}";
            bitNo = bit.Offset;
            FinishConstructor();
        }

        // Finish construction of the item
        void FinishConstructor()
        {
            // Uses Mult and Precision as they are when the constructor body runs, so values given
            // later, e.g. in an object initializer, leave Min and Max unchanged unless these are
            // set again.
            Min = RawToVal(this.RawMin);
            Max = RawToVal(this.RawMax);
            SysLog.WriteLine($@"Add ParamItem " + Name);
        }

        /// <summary> Get or set a bit value of this bitfield </summary>
        public bool Flag
        {
            // Tests bit bitNo of the raw byte, e.g. bitNo 3 with raw 0x0A is true.
            get => (((1L << bitNo) & RawValue) != 0);
            set
            {
                // Read-modify-write through RawValue changes only this bit and keeps the other
                // flags in the same byte.
                long mask = (1L << bitNo);
                if (value)
                    RawValue |= mask;
                else
                    RawValue &= ~mask;
            }
        }

        /// <summary> Get or set a physical value of this param </summary>
        public double Value
        {
            get
            {
                // The getter also repairs storage: with Mult 0.5 and Max 10, raw 30 gives 15, so
                // raw is rewritten as 20 and 10 is returned.
                double val = RawToVal(RawValue);
                double cla = Utils.Clamp(val, Min, Max);
                if (val != cla)
                    RawValue = ValToRaw(cla);
                return cla;
            }
            set
            {
                // Clamps before conversion; ValToRaw then rounds to the nearest raw step, e.g.
                // Mult 0.5 and 3.3 give raw 7.
                double cla = Utils.Clamp(value, Min, Max);
                RawValue = ValToRaw(cla);
            }
        }

        // Raw value to physical value and back
        double RawToVal(long raw)
        {
            // Scales by Mult and rounds to Precision digits, e.g. raw 255 with Mult 0.39215 gives
            // 99.99825 before rounding.
            return Utils.RoundTo(raw * this.Mult, Precision);
        }
        long ValToRaw(double val)
        {
            // Math.Round rounds halves to even, so with Mult 0.5 a value of 3.25 gives raw 6, not
            // 7.
            return (long)Math.Round(val / this.Mult);
        }
    }

    /// <summary>
    /// A param raw value 
    /// </summary>
    public class ParamItemRaw
    {
        public readonly Param.Type Type;

        /// <summary>
        /// Holds the caller's array itself, so every read and write goes straight into that buffer;
        /// nothing is cached here.
        /// </summary>
        readonly byte[] Storage;
        readonly int Offset;

        public readonly long RawMin;
        public readonly long RawMax;

        /// <summary> Constructor for value parameter item</summary>
        public ParamItemRaw(byte[] Storage, Param.Type Type, int Offset)
        {
            this.Type = Type;
            this.Storage = Storage;
            this.Offset = Offset;

            // Param.Min and Param.Max throw for types without a range, such as divider, so such
            // items cannot be built.
            RawMin = Param.Min(this.Type);
            RawMax = Param.Max(this.Type);
        }

        /// <summary> Get or set the raw value of the param </summary>
        public long RawValue
        {
            get
            {
                // 8-bit types read one byte, int8 with sign extension (0xFF reads as -1); wider
                // types use BitConverter in host byte order.
                switch (Type)
                {
                    case Param.Type.enum8: return Storage[Offset];
                    case Param.Type.uint8: return Storage[Offset];
                    case Param.Type.bitfield8: return Storage[Offset];
                    case Param.Type.uint16: return BitConverter.ToUInt16(Storage, Offset);
                    case Param.Type.uint32: return BitConverter.ToUInt32(Storage, Offset);
                    case Param.Type.int8: return (sbyte)Storage[Offset];
                    case Param.Type.int16: return BitConverter.ToInt16(Storage, Offset);
                    case Param.Type.int32: return BitConverter.ToInt32(Storage, Offset);
                    default: throw new NotImplementedException();
                }
            }
            set
            {
                // Clamping first keeps the narrowing casts below from wrapping, e.g. 300 for uint8
                // is stored as 255.
                value = Utils.Clamp(value, RawMin, RawMax);
                byte[] bytes;
                switch (Type)
                {
                    case Param.Type.enum8: bytes = new byte[] { (byte)(value) }; break;
                    case Param.Type.uint8: bytes = new byte[] { (byte)(value) }; break;
                    case Param.Type.bitfield8: bytes = new byte[] { (byte)(value) }; break;
                    case Param.Type.uint16: bytes = BitConverter.GetBytes((UInt16)(value)); break;
                    case Param.Type.uint32: bytes = BitConverter.GetBytes((UInt32)(value)); break;
                    // The byte cast keeps the two's-complement pattern, so -1 is stored as 0xFF
                    // and read back as -1.
                    case Param.Type.int8: bytes = new byte[] { (byte)(value) }; break;
                    case Param.Type.int16: bytes = BitConverter.GetBytes((Int16)(value)); break;
                    case Param.Type.int32: bytes = BitConverter.GetBytes((Int32)(value)); break;
                    default: throw new NotImplementedException();
                }
                // Writes Param.Size(Type) bytes at Offset; neighbouring fields in the buffer are
                // untouched.
                bytes.CopyTo(Storage, Offset);
            }
        }
    }

    /// <summary>
    /// Param definition
    /// Defined is Protocol Data Spec
    /// </summary>
    public static class Param
    {
        /// <summary>
        /// Parameter variable type
        /// </summary>
        public enum Type
        {
            uint8,
            uint16,
            uint32,
            int8,
            int16,
            int32,
            enum8,
            bitfield8,
            /// <summary>
            /// Has no size or range; every switch in Param throws for it.
            /// </summary>
            divider
        };

        /// <summary>
        /// C# Type to Param type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static Type GetType(System.Type type)
        {
            // Matches on the short type name, so only these six integer types map; any other type
            // throws.
            switch (type.Name)
            {
                case "Byte": return Type.uint8;
                case "UInt16": return Type.uint16;
                case "UInt32": return Type.uint32;
                case "SByte": return Type.int8;
                case "Int16": return Type.int16;
                case "Int32": return Type.int32;
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Param type to size in bytes
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static int Size(Type type)
        {
            switch (type)
            {
                case Type.uint8: return 1;
                case Type.uint16: return 2;
                case Type.uint32: return 4;
                case Type.int8: return 1;
                case Type.int16: return 2;
                case Type.int32: return 4;
                case Type.enum8: return 1;
                case Type.bitfield8: return 1;
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Param type to minimum value
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static long Min(Type type)
        {
            switch (type)
            {
                case Type.uint8: return byte.MinValue;
                case Type.uint16: return ushort.MinValue;
                case Type.uint32: return uint.MinValue;
                case Type.int8: return sbyte.MinValue;
                case Type.int16: return short.MinValue;
                case Type.int32: return int.MinValue;
                // Enum and bitfield items share the uint8 range 0..255.
                case Type.enum8: return 0;
                case Type.bitfield8: return 0;
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Param type to maximim value
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static long Max(Type type)
        {
            switch (type)
            {
                case Type.uint8: return byte.MaxValue;
                case Type.uint16: return ushort.MaxValue;
                case Type.uint32: return uint.MaxValue;
                case Type.int8: return sbyte.MaxValue;
                case Type.int16: return short.MaxValue;
                case Type.int32: return int.MaxValue;
                case Type.enum8: return byte.MaxValue;
                case Type.bitfield8: return byte.MaxValue;
                default: throw new NotImplementedException();
            }
        }
    }

    /// <summary>
    /// Create the param item list
    /// </summary>
    public static class ParamListFactory
    {
        public static List<ParamItem> Create(Invent.Protocol.IProtocol protocol, ICalibrationStorage cal)
        {
            // Chooses by PlatformId; Jetronic gets ParamListJetronic_v4 built from the EcuInfo and
            // the storage.
            if (protocol.EcuInfo.PlatformId == Protocol.EPlatformId.Jetronic)
            {
                return new ParamListJetronic_v4(protocol.EcuInfo, cal);
            }
            else if (protocol.EcuInfo.PlatformId == Protocol.EPlatformId.Ems)
            {
                switch (protocol.EcuInfo.ProtocolVersion)
                {
                }
                return new List<ParamItem>();
            }
            else
            {
                // Any platform other than Jetronic and Ems throws NotSupportedException.
                throw new NotSupportedException();
            }
        }
    }

    /// <summary>
    /// Base for parameter lists; its helpers build the FieldInfo values that ParamItem constructors
    /// turn into items.
    /// </summary>
    public class ParamListBase : List<ParamItem>
    {
        protected ParamItem GetItem(string name)
        {
            // Returns the first item whose full Name matches, or null when none does.
            return this.Find(x => x.Name == name);
        }

        protected static FieldInfo Field<T>(string name) where T : struct
        {
            // The name is the struct's full type name plus the field name; the offset is the
            // field's place in the marshalled layout, and Marshal.OffsetOf throws
            // ArgumentException for a name not in T.
            return new FieldInfo(typeof(T).FullName + "." + name, Marshal.OffsetOf<T>(name).ToInt32());
        }

        /// <summary> Create memory map item from the flag</summary>
        protected static FieldInfo Bit(Enum en)
        {
            // Uses the enum member's name and its integer value as the bit number, e.g. a member
            // with value 3 maps to bit 3.
            return new FieldInfo(en.ToString(), Convert.ToInt32(en));
        }

        protected struct Mult
        {
            /// <summary>
            /// 255 * 0.39215 gives 99.99825, so a full-scale byte reads as about 100 percent.
            /// </summary>
            public static double UInt8ToPercent = 0.39215; // x * Mult => Percent
        }
    }
}
