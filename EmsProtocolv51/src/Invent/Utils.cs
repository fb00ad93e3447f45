/*
 * Shared helpers: nibble packing of versions, ASCII string cleanup, loops, parsing, clamping,
 * rounding, bit tests, timed polling and an enum-indexed bit field.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Invent
{
    public static class VersionExtension
    {
        /// <summary>
        /// Major goes to the high nibble and Minor to the low one, each cut to 4 bits: 5.3 gives
        /// 0x53, 17.2 gives 0x12.
        /// </summary>
        public static byte ToByte(this Version ver) => 
            (byte)((ver.Minor & 0xF) + ((ver.Major &0xF) << 4));
    }

    public static class Utils
    {
        public static Version VersionFromByte(byte b)
        {
            // Inverse of ToByte: 0x53 gives 5.3.
            return new Version(b >> 4, b & 0xF);
        }

        public static string StringFromBytes(byte[] raw)
        {
            // Drops NUL padding, then surrounding whitespace.
            return Encoding.ASCII.GetString(raw).Replace("\0", "").Trim();
        }
        public static string VersionStringFromBytes(byte[] raw)
        {
            // Keeps only letters, digits and dots, so spaces and dashes vanish too: "1-2 b"
            // becomes "12b".
            return new string(Encoding.ASCII.GetString(raw)
                .Where(c => char.IsLetterOrDigit(c) || c == '.').ToArray()).Trim();
        }

        /// <summary>
        /// Deletes top-level files only; subfolders stay, and a missing folder makes GetFiles
        /// throw.
        /// </summary>
        public static void DeleteFilesInFolder(string path)
        {
            var directoryInfo = new DirectoryInfo(path);
            foreach (var fileInfo in directoryInfo.GetFiles())
                fileInfo.Delete();
        }

        public static void Repeat(int repeatCount, Action<int> action)
        {
            for (var i = 0; i < repeatCount; i++)
                action.Invoke(i);
        }
        public static void Repeat(int repeatCount, Action action)
        {
            for (var i = 0; i < repeatCount; i++)
                action.Invoke();
        }

        public static double ParseDef(string s, double defval)
        {
            // TryParse uses the current culture; null or unparsable text yields defval.
            if (double.TryParse(s, out var d))
                return d;
            return defval;
        }

        public static void Swap<T>(ref T a, ref T b)
        {
            var c = a;
            a = b;
            b = c;
        }

        /// <summary>
        /// clamp value between min and max
        /// </summary>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <typeparam name="T">bound to IComparable</typeparam>
        /// <returns></returns>
        public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
        {
            // Expects min not above max; otherwise a value below min returns min even though it
            // exceeds max.
            if (value.CompareTo(min) < 0)
                return min;
            if (value.CompareTo(max) > 0) 
                return max;
            return value;
        }

        /// <summary>
        /// Round precision to different values, note that this function may return different 
        /// results than Round(x, precision)
        /// </summary>
        /// <param name="x"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static double RoundTo(double x, int precision)
        {
            if (precision >= 0)
                return Math.Round(x, precision);

            // Negative precision rounds to tens, hundreds and so on: RoundTo(1234, -2) gives 1200,
            // and Math.Round's default round-to-even makes RoundTo(250, -2) give 200.
            var round = Math.Pow(10, -precision);
            return Math.Round(x / round) * round;
        }

        public static bool GetBit(ulong val, int bitNo)
        {
            // Bit 0 is the least significant; C# masks ulong shift counts to six bits, so bitNo 64
            // reads bit 0.
            return (((val >> bitNo) & 0x1) == 1);
        }

        /// <param name="timeoutMs">time in milisec</param>
        /// <param name="Success"></param>
        /// <returns>true on success, false on timeout</returns>
        public static async Task<bool> WaitForResult(int timeoutMs, Func<bool> Success)
        {
            // Checks only after each 10 ms delay, so even timeout 0 gets one check; 25 ms gives
            // three checks as timeoutMs falls to 15, 5 and -5.
            do
            {
                timeoutMs -= 10;
                await Task.Delay(10);
                if (Success())
                    return true;
            }
            while (timeoutMs > 0);
            return false;
        }

        // Flags (bitfield) expressed as a struct for usability
        public struct Bitfield<TEnum>
            where TEnum : Enum
        {
            public ulong Value;
            /// <summary>
            /// The enum's numeric value is the bit index; as with GetBit, shift counts are taken
            /// modulo 64.
            /// </summary>
            private ulong GetMask(TEnum bitName) => 1ul << Convert.ToInt32(bitName);

            public bool this[TEnum bitName]
            {
                get => (GetMask(bitName) & Value) != 0;
                set
                {
                    var mask = GetMask(bitName);
                    if (value)
                        Value |= mask;
                    else
                        Value &= ~mask;
                }
            }

            public Bitfield(ulong val = 0) => Value = val;
        }
    }
}
