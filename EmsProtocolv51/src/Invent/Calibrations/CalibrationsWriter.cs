/*
 * Moves calibration bytes between an ICalibrationStorage and either the unit, through IProtocol,
 * or an INI file. ReadFromEcu and WriteToEcu first walk every parameter block by Id and then every
 * fixed-size table block. They report a 0..1 fraction after each item and -1 when they stop,
 * whether or not they succeeded. WriteToFile and ReadFromFile store each parameter and each named
 * table as one comma-separated hex string, with BytesToParamString and ParamStringToBytes as the
 * two halves of that format. None of the methods allocates storage buffers; they fill or read the
 * arrays the storage already owns.
 */
using IniParser;
using IniParser.Model;
using Invent.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Invent.Calibrations
{
    class CalibrationsWriter
    {
        /// <summary>
        /// Set once in the constructor and used only by the two ECU transfer methods; the file
        /// methods never touch it.
        /// </summary>
        protected Protocol.IProtocol _protocol;

        public CalibrationsWriter(Protocol.IProtocol protocol)
        {
            _protocol = protocol;
        }

        /// <summary>
        /// Read the calibrations from the ECU and save it into the memory structure
        /// </summary>
        public async Task<bool> ReadFromEcu(ICalibrationStorage storage, IProgress<double> progress)
        {
            bool ok = false;
            // Steps count params plus table blocks, so with 10 params and 60 blocks each finished
            // item adds 1/70 to the reported fraction.
            double progressSteps = storage.Params.Count + storage.TableBlockCount;
            double progressCount = 0;

            // Read params
            foreach (var p in storage.Params)
            {
                // Storage is indexed by p.Id, so each descriptor's Id must equal its position in
                // ParamStorage.
                byte[] bytes = await _protocol.ReadParam(p.Id);
                // A null reply stops the whole read at once; items already copied stay in storage,
                // the rest keep their old bytes, and the method returns false.
                if (bytes == null) goto exit;
                // Copies only the overlap: a longer reply is cut to the buffer size, and a shorter
                // one leaves the buffer's tail unchanged.
                int size = Math.Min(bytes.Length, storage.ParamStorage[p.Id].Length);
                Array.Copy(bytes, 0, storage.ParamStorage[p.Id], 0, size);
                SysLog.WriteLine($@"ReadFromEcu Param {p.Id}, {size} bytes");
                progress?.Report(++progressCount / progressSteps);
            }
            
            // Read tables
            for (int block = 0; block < storage.TableBlockCount; block++)
            {
                byte[] bytes = await _protocol.ReadTableBlock(block);
                if (bytes == null) goto exit;
                // Each block lands at block * TableBlockSize, e.g. block 2 of 64-byte blocks
                // starts at byte 128 of TableStorage.
                bytes.CopyTo(storage.TableStorage, block * storage.TableBlockSize);
                SysLog.WriteLine($@"ReadFromEcu Table Block {block}");
                progress?.Report(++progressCount / progressSteps);
            }

            ok = true;

        // Reached on success and on failure alike, so listeners always get the -1 end marker after
        // the last fraction.
        exit:
            progress?.Report(-1);
            return ok; 
        }

        /// <summary>
        /// Writes cal from the memory structure to the ECU
        /// </summary>
        public async Task<bool> WriteToEcu(ICalibrationStorage storage, IProgress<double> progress)
        {
            bool ok = false;
            double progressSteps = storage.Params.Count + storage.TableBlockCount;
            double progressCount = 0;


            // Write params
            foreach (var p in storage.Params)
            {
                byte[] bytes = storage.ParamStorage[p.Id];
                // The whole buffer is sent as stored; a false result stops writing there, with
                // earlier items already on the unit.
                if (!await _protocol.WriteParam(p.Id, bytes)) goto exit;
                SysLog.WriteLine($@"WriteToEcu {bytes.Length} bytes of {p.Name}");
                progress?.Report(++progressCount / progressSteps);
            }

            // Write tables
            for (int block = 0; block < storage.TableBlockCount; block++)
            {
                int size = storage.TableBlockSize;
                // A fresh array per block gives WriteTableBlock exactly TableBlockSize bytes cut
                // from the shared table buffer.
                byte[] bytes = new byte[size];
                Array.Copy(storage.TableStorage, block * size, bytes, 0, size);
                if (!await _protocol.WriteTableBlock(block, bytes)) goto exit;
                SysLog.WriteLine($@"WriteToEcu Table Block {block}");
                progress?.Report(++progressCount / progressSteps);
            }

            ok = true;

            exit:
            progress?.Report(-1);
            return ok;
        }


        /// <summary>
        /// Saves the cal to an INI file
        /// </summary>
        public void WriteToFile(string FileName, ICalibrationStorage storage, EcuInfo EcuInfo)
        {
            var parser = new FileIniDataParser();
            var data = new IniData();
            // An empty spacer writes entries as key=value with no spaces around the equals sign.
            data.Configuration.AssigmentSpacer = "";

            //Version
            string CommanderVersion = EcuInfo.FwVersion.ToString();
            // CommanderVersion drops one trailing non-digit character, e.g. "4.3b" becomes "4.3",
            // while FirmwareVersion keeps the full string.
            if (!Char.IsNumber(CommanderVersion, CommanderVersion.Length - 1))
                CommanderVersion = CommanderVersion.Remove(CommanderVersion.Length - 1);
            data["Common"]["EcuName"] = EcuInfo.EcuName;
            data["Common"]["CommanderVersion"] = CommanderVersion;
            data["Common"]["FirmwareVersion"] = EcuInfo.FwVersion.ToString();

            // Write params
            foreach (var p in storage.Params)
            {
                // Parameters are keyed by descriptor Name, so ReadFromFile finds them only under
                // the same names.
                data["Parameters"][p.Name] = BytesToParamString(storage.ParamStorage[p.Id]);
            }

            // Write tables
            foreach (var t in storage.Tables)
            {
                // Tables are cut from the shared buffer by each table's Offset and SizeBytes, not
                // by block.
                data["Tables"][t.Name] = BytesToParamString(storage.TableStorage, t.Offset, t.SizeBytes);
            }

            parser.WriteFile(FileName, data, Encoding.ASCII);
            SysLog.WriteLine($@"WriteToFile {FileName}");
        }

        /// <summary>
        /// Reads cal from an INI file
        /// </summary>
        public void ReadFromFile(string FileName, ICalibrationStorage storage)
        {
            var parser = new FileIniDataParser();
            IniData data = parser.ReadFile(FileName);
            data.Configuration.AllowCreateSectionsOnFly = true;
            SysLog.WriteLine($@"ReadFromFile {FileName}");

            // Read params
            foreach (var p in storage.Params)
            {
                // Decoded bytes overwrite the start of the existing buffer; if the file holds
                // fewer bytes the remaining ones keep their values, and extra bytes are dropped.
                byte[] bytes = storage.ParamStorage[p.Id];
                byte[] content = ParamStringToBytes(data["Parameters"][p.Name]);
                int size = Math.Min(content.Length, bytes.Length);
                Array.Copy(content, 0, bytes, 0, size);
            }

            // Read tables
            foreach (var t in storage.Tables)
            {
                byte[] content = ParamStringToBytes(data["Tables"][t.Name]);
                int size = Math.Min(content.Length, t.SizeBytes);
                // At most SizeBytes are copied to the table's Offset, so one table's entry cannot
                // spill into the next table.
                Array.Copy(content, 0, storage.TableStorage, t.Offset, size);
            }
        }




        /// <summary>
        /// Converts bytes to string of hex values
        /// </summary>
        string BytesToParamString(byte[] bytes, int start = 0, int len = -1)
        {
            if (bytes == null)
                return string.Empty;
            List<string> a = new List<string>();
            // A negative len means the whole array; callers that pass a start also pass an
            // explicit length.
            if (len < 0) len = bytes.Length;
            for (int i = start; i < start + len; i++)
            {
                // Each byte becomes two uppercase hex digits with a 0x prefix, so {0x0A, 0xFF}
                // gives "0x0A,0xFF".
                a.Add("0x" + bytes[i].ToString("X2"));
            }
            return (string.Join(",", a));
        }

        /// <summary>
        /// Converts a string of hex values to byte array
        /// </summary>
        public byte[] ParamStringToBytes(string hex)
        {
            // A null string yields an empty array, so the readers above copy nothing and storage
            // keeps its bytes.
            if (hex == null)
                return new byte[0];
            string[] a = hex.Split(',');
            byte[] ret = new byte[a.Length];
            for (var i = 0; i < a.Length; i++)
            {
                // An entry that does not parse as hex leaves result at 0, which is stored as a
                // zero byte.
                Int32.TryParse(a[i].Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, null, out int result);
                // Only the low byte is kept: "0x1FF" parses to 511 and is stored as 0xFF.
                ret[i] = (byte)(result & 0xFF);
            }
            return ret;
        }
    }
}
