/*
 * Wraps a byte buffer whose first byte is read as the length and whose second byte is the packet
 * type. Fixed-layout structs are copied into and out of this buffer through unmanaged memory. The
 * struct constructor sizes the buffer to exactly the struct, and the default constructor sizes it
 * to MaxPacketLength.
 */
using System;
using System.Runtime.InteropServices;

namespace Invent.Protocol
{
    public class Packet
    {
        public const byte PacketTypeError = 0xFF;
        public const int MaxPacketLength = 256;

        public byte[] Data;

        public Packet()
        {
            Data = new byte[MaxPacketLength];
        }

        public Packet(object obj)
        {
            int size = Marshal.SizeOf(obj.GetType());
            Data = new byte[size];
            FromStruct(obj);
        }

        public byte Length
        {
            get
            {
                return Data[0];
            }
            set
            {
                Data[0] = value;
            }
        }
        public byte Type
        {
            get
            {
                return Data[1];
            }
            set
            {
                Data[1] = value;
            }
        }
        public byte Version { get; set; }
        public string VersionStr { get; set; }

        /// <summary>
        /// Copies the first Marshal.SizeOf(T) bytes of Data, so Data must be at least that long or
        /// Marshal.Copy throws.
        /// </summary>
        public T ToStruct<T>() where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.Copy(Data, 0, ptr, size);
            object obj = Marshal.PtrToStructure(ptr, typeof(T));
            if (obj == null)
                throw new Exception("Packet ToStruct failed");

            Marshal.FreeHGlobal(ptr);

            return (T)obj;
        }

        public void FromStruct(object obj)
        {
            int size = Marshal.SizeOf(obj.GetType());
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(obj, ptr, true);
            // The struct bytes start at offset 0, so the struct's own first two bytes land where
            // the Length and Type properties read.
            Marshal.Copy(ptr, Data, 0, size);
            Marshal.FreeHGlobal(ptr);
            // Written after the copy, so it replaces the struct's first byte. For example, a
            // 10-byte struct gives Length 11.
            Length =  (byte)(size + 1);
        }
    }
}
