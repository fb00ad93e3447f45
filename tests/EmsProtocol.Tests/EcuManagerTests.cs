/*
 * Drives an EcuManager against a simulated unit and checks the files it writes: the history file
 * saved on connect, user and stock calibration files, and zipped session logs. It also checks the
 * Jetronic parameter list built over the loaded storage. Each test gets its own folder tree under
 * the temp path, created in the constructor and deleted with all its contents in Dispose. Connect
 * subscribes to the manager's link and progress events before the unit connects, so the assertions
 * see every status from the first one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Dashboard;
using EcuStandIn;
using Invent;
using Invent.Calibrations;
using Invent.DataLink;
using Invent.Protocol;
using Xunit;

namespace EmsProtocol.Tests
{
    public class EcuManagerTests : IDisposable
    {
        /// <summary>
        /// Places every storage folder under one root; only Log is created up front.
        /// </summary>
        class Folders : IStorageFolders
        {
            public Folders(string root) => Root = root;
            public string Root;
            public string Cache => Path.Combine(Root, "Cache");
            public string Log => Path.Combine(Root, "Log");
            public string Calibrations => Path.Combine(Root, "Calibrations");
            public string History => Path.Combine(Root, "History");
            public string Stock => Path.Combine(Root, "Stock");
        }

        readonly Folders folders = new Folders(Path.Combine(Path.GetTempPath(), "ecu-tests-" + Guid.NewGuid().ToString("N")));
        /// <summary>
        /// The event handlers fill these lists and the tests read them, so both sides lock the
        /// list.
        /// </summary>
        readonly List<eEcuLinkStatus> statuses = new List<eEcuLinkStatus>();
        readonly List<double> progress = new List<double>();

        public EcuManagerTests() => Directory.CreateDirectory(folders.Log);

        public void Dispose() => Directory.Delete(folders.Root, true);

        async Task<EcuManager> Connect(EcuLink unit)
        {
            // The handlers are attached before the unit connects, or the first Connecting status
            // could be missed. The wait allows 15 seconds for Connected.
            var manager = new EcuManager(null, unit, folders);
            manager.OnEcuLinkChanged += (s, e) => { lock (statuses) statuses.Add(e.LinkStatus); };
            manager.OnShowProgress += (s, e) => { lock (progress) progress.Add(e.Progress); };
            await unit.Connect(unit.AvailableDevices[0]);
            Assert.True(await Utils.WaitForResult(15000, () => manager.LinkStatus == eEcuLinkStatus.Connected));
            return manager;
        }

        /// <summary>
        /// Formats bytes the way the history file writes them, for example 0xA0,0xA1.
        /// </summary>
        static string Hex(IEnumerable<byte> bytes) => string.Join(",", bytes.Select(b => "0x" + b.ToString("X2")));

        [Fact]
        public async Task ConnectingReadsTheUnitAndSavesItsHistoryFile()
        {
            var unit = new EcuLink(EPlatformId.Ems, new Version(5, 1)) { Name = "Bench unit" };
            unit.ParamBlocks[1][0] = 0x42;
            for (int i = 0; i < 8; i++) unit.TableBlocks[i] = (byte)(0xA0 + i);
            var manager = await Connect(unit);

            Assert.Equal(new[] { eEcuLinkStatus.Connecting, eEcuLinkStatus.Searching, eEcuLinkStatus.Loading, eEcuLinkStatus.Connected }, statuses);
            // Both a full 1.0 and a -1 must appear among the progress reports. The test waits for
            // them instead of checking at once.
            Assert.True(await Utils.WaitForResult(1000, () => { lock (progress) return progress.Contains(1.0) && progress.Contains(-1); }));

            var history = Assert.Single(Directory.GetFiles(folders.History, "*.imf"));
            Assert.EndsWith("_connected.imf", history);
            var imf = File.ReadAllLines(history);
            Assert.Contains("EcuName=Bench unit", imf);
            Assert.Contains("FirmwareVersion=5.1.20", imf);
            // Only as many bytes of block 1 as ParamStruct2 occupies are written out, so the
            // expected line takes that many.
            int param2Size = Marshal.SizeOf<EmsProtocol_v51.ParamStruct2>();
            Assert.Contains("Param2raw=" + Hex(unit.ParamBlocks[1].Take(param2Size)), imf);
            Assert.Contains("GridRpm8IdleAngle=" + Hex(unit.TableBlocks.Take(8)), imf);
            Assert.True(Array.IndexOf(imf, "[Common]") < Array.IndexOf(imf, "[Parameters]"));
            Assert.True(Array.IndexOf(imf, "[Parameters]") < Array.IndexOf(imf, "[Tables]"));
            await unit.Disconnect();
        }

        [Fact]
        public async Task CalibrationFilesGoToTheFolderOfTheirType()
        {
            var unit = new EcuLink(EPlatformId.Ems, new Version(5, 4));
            var manager = await Connect(unit);

            // A user file goes to Calibrations with the given name as its suffix; a stock file
            // goes to Stock.
            Assert.True(await manager.ReadAndSaveCalFile(null, eCalFileType.User, "mine"));
            Assert.True(await manager.ReadAndSaveCalFile(null, eCalFileType.Stock));

            Assert.EndsWith("_mine.imf", Assert.Single(Directory.GetFiles(folders.Calibrations)));
            Assert.Single(Directory.GetFiles(folders.Stock, "*.imf"));
            await unit.Disconnect();
        }

        [Fact]
        public async Task SessionLogIsZippedOnRequestAndOnDisconnect()
        {
            var unit = new EcuLink(EPlatformId.Ems, new Version(5, 1));
            var manager = await Connect(unit);
            // Waits until more than 200 ms of log has built up, so the saved zip has frames in it.
            Assert.True(await Utils.WaitForResult(2000, () => manager.LogDurationMs > 200));

            Assert.True(manager.SaveLogFile());
            var zip = Assert.Single(Directory.GetFiles(folders.Log, "log_*.zip"));
            using (var archive = ZipFile.OpenRead(zip))
            {
                var bin = archive.Entries.Single(e => e.Name.StartsWith("log_") && e.Name.EndsWith(".bin"));
                using var ms = new MemoryStream();
                bin.Open().CopyTo(ms);
                var bytes = ms.ToArray();
                // the unit's info frames, as they came over the link
                Assert.True(bytes.Length >= 36 && bytes.Length % 36 == 0);
                Assert.Equal(new byte[] { 36, 0x01 }, bytes.Take(2));
                Assert.Contains(archive.Entries, e => e.Name.EndsWith(".imf"));
            }

            await Task.Delay(1100);     // a new file name
            await unit.Disconnect();
            // Disconnecting saves the log a second time and stops logging.
            Assert.Equal(2, Directory.GetFiles(folders.Log, "log_*.zip").Length);
            Assert.False(manager.IsLogging);
        }

        [Fact]
        public void LogStreamIsHandedOverFromItsStart()
        {
            var log = new EcuBinaryStreamLog { EnableLogging = true };
            log.ReceiveBytes(null, new BytesReceivedEventArgs { Buffer = new byte[] { 36, 1, 2 } });

            using var stream = log.GetStream();
            // ReadBytes asks for 10 bytes but gets 3, which shows the stream holds exactly what
            // was logged. Handing the stream over ends logging.
            Assert.Equal(new byte[] { 36, 1, 2 }, new BinaryReader(stream).ReadBytes(10));
            Assert.False(log.IsLogging);
        }

        [Fact]
        public async Task JetronicUnitGivesItsParameterList()
        {
            var unit = new EcuLink(EPlatformId.Jetronic, new Version(4, 1));
            var param1 = unit.ParamBlocks[0];
            // Raw values are placed at the struct's field offsets: displacement 25 in one byte,
            // and the limit 6500 as a little-endian ushort.
            param1[Marshal.OffsetOf<JetronicProtocol_v40.ParamStruct>("EngineDisplacement").ToInt32()] = 25;
            BitConverter.GetBytes((ushort)6500).CopyTo(param1, Marshal.OffsetOf<JetronicProtocol_v40.ParamStruct>("RpmLimit").ToInt32());
            var manager = await Connect(unit);

            Assert.Equal(EPlatformId.Jetronic, manager.ActiveProtocol.EcuInfo.PlatformId);
            // While finding the Jetronic unit, the manager searched once and loaded once.
            Assert.Equal(2, statuses.Count(s => s == eEcuLinkStatus.Searching) + statuses.Count(s => s == eEcuLinkStatus.Loading));

            var storage = manager.Calibrations.Storage;
            var items = ParamListFactory.Create(manager.ActiveProtocol, storage);
            var displacement = items.Single(i => i.Name == "JetronicProtocol_v40.ParamStruct.EngineDisplacement");
            var rpmLimit = items.Single(i => i.Name == "JetronicProtocol_v40.ParamStruct.RpmLimit");
            // The raw 25 reads as 2.5, a scale of one tenth, while the limit reads unscaled.
            Assert.Equal(2.5, displacement.Value);
            Assert.Equal(6500, rpmLimit.Value);

            displacement.Value = 9;         // past its Max of 8
            rpmLimit.Value = 7200;
            var stored = storage.ParamStorage[0];
            // Setting 9 is held to the Max of 8 and stored as 80, ten times the value. Setting an
            // item writes straight into the storage bytes.
            Assert.Equal(80, stored[Marshal.OffsetOf<JetronicProtocol_v40.ParamStruct>("EngineDisplacement").ToInt32()]);
            Assert.Equal(7200, BitConverter.ToUInt16(stored, Marshal.OffsetOf<JetronicProtocol_v40.ParamStruct>("RpmLimit").ToInt32()));
            await unit.Disconnect();
        }
    }
}
