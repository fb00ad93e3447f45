/*
 * Runs each protocol over a simulated unit through ProtocolFactory and checks its requests. It
 * reads unit info, writes and reads back parameter blocks, table blocks and the unit name, reads
 * and clears adaptation cells, follows live values and error flags, and gives up on requests that
 * no unit answers. Connect opens the link, builds the protocol for the platform, attaches a fresh
 * InfoContainer and FlagValues, and requires the unit to answer before a test goes on.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using EcuStandIn;
using Invent;
using Invent.ErrorCodes;
using Invent.Info;
using Invent.Protocol;
using Xunit;

namespace EmsProtocol.Tests
{
    public class ProtocolTests
    {
        static async Task<IProtocol> Connect(EcuLink unit)
        {
            await unit.Connect(null);
            var protocol = ProtocolFactory.Create(unit.Platform, unit);
            protocol.InfoContainer = new InfoContainer();
            protocol.InfoContainer.Clear();     // its values are shared: forget other units'
            protocol.FlagValues = new FlagValues();
            Assert.True(await protocol.IsEcuConnected());
            return protocol;
        }

        /// <summary>
        /// Gives the bytes seed, seed+1 and so on, wrapping after 255 through the byte cast;
        /// Pattern(96, 7) runs from 7 to 102.
        /// </summary>
        static byte[] Pattern(int size, int seed) => Enumerable.Range(seed, size).Select(i => (byte)i).ToArray();

        [Theory]
        [InlineData(EPlatformId.Ems, 5, 1, "e51")]
        [InlineData(EPlatformId.Ems, 4, 3, "e43")]
        [InlineData(EPlatformId.Jetronic, 4, 1, "j41")]
        public async Task ConnectsAndReadsEcuInfo(EPlatformId platform, int major, int minor, string code)
        {
            var unit = new EcuLink(platform, new Version(major, minor)) { Name = "Bench unit", HardwareVersion = 0x62 };
            using var protocol = await Connect(unit);

            // The code is already known after detection, before ReadEcuInfo fills in the rest: e51
            // for Ems 5.1, j41 for Jetronic 4.1.
            Assert.Equal(code, protocol.EcuInfo.ProtocolVersionCode);
            Assert.True(protocol.EcuInfo.IsEmpty);
            Assert.True(await protocol.ReadEcuInfo());

            var info = protocol.EcuInfo;
            Assert.False(info.IsEmpty);
            Assert.Equal("Bench unit", info.EcuName);
            Assert.Equal(new Version(major, minor, 20), info.FwVersion);
            // Hardware byte 0x62 reads as version 6.2, one nibble for each part.
            Assert.Equal(new Version(6, 2), info.HwVersion);
            Assert.Equal(new DateTime(2024, 5, 17), info.ProductionDate);
            // The same id bytes come back with dashes for Ems and without them for Jetronic.
            Assert.Equal(platform == EPlatformId.Ems ? "66-46-9E-00" : "66469E00", info.EcuId);
            Assert.Equal(code, info.ProtocolVersionCode);
        }

        [Theory]
        [InlineData(EPlatformId.Ems)]
        [InlineData(EPlatformId.Jetronic)]
        public async Task WrittenParamsTablesAndNameReadBack(EPlatformId platform)
        {
            var unit = new EcuLink(platform, new Version(platform == EPlatformId.Ems ? 5 : 4, 1));
            using var protocol = await Connect(unit);

            Assert.True(await protocol.WriteParam(1, Pattern(96, 7)));
            Assert.Equal(Pattern(96, 7), await protocol.ReadParam(1));
            Assert.True(await protocol.WriteTableBlock(27, Pattern(64, 3)));
            Assert.Equal(Pattern(64, 3), await protocol.ReadTableBlock(27));
            // A block number beyond the unit's range gives null rather than throwing.
            Assert.Null(await protocol.ReadParam(40));

            Assert.True(await protocol.WriteEcuName("Renamed unit"));
            Assert.True(await protocol.ReadEcuInfo());
            Assert.Equal("Renamed unit", protocol.EcuInfo.EcuName);
            // A two-character name is refused with an exception, not with a false result.
            await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => protocol.WriteEcuName("ab"));
        }

        [Fact]
        public async Task EmsAdaptationIsReadAsStepsAndCleared()
        {
            var unit = new EcuLink(EPlatformId.Ems, new Version(5, 2));
            // Cells are stored around 128, and the expected values show a step of 4, so 136 reads
            // as 2 and 116 reads as -3.
            unit.Adaptation[0] = 128 + 8;
            unit.Adaptation[63] = 128 - 12;
            using var protocol = await Connect(unit);

            var cells = await protocol.ReadAdaptation();
            Assert.Equal(64, cells.Count);
            Assert.Equal(2, cells[0]);
            Assert.Equal(-3, cells[63]);
            Assert.Equal(0, cells[1]);

            Assert.True(await protocol.ClearAdaptation());
            Assert.All(await protocol.ReadAdaptation(), c => Assert.Equal(0, c));
        }

        [Fact]
        public async Task JetronicAdaptationGivesEmptyCellsAsNull()
        {
            var unit = new EcuLink(EPlatformId.Jetronic, new Version(4, 0));
            unit.Adaptation[5] = (18 << 3) | 2;   // value 3, counted twice
            unit.Adaptation[6] = 18 << 3;         // never counted
            using var protocol = await Connect(unit);

            var cells = await protocol.ReadAdaptation();
            Assert.Equal(3, cells[5]);
            // A cell whose low three bits hold a count of zero comes back as null, not as its
            // stored value.
            Assert.Null(cells[6]);

            Assert.True(await protocol.ClearAdaptation());
            // Clearing leaves every Jetronic cell uncounted, so all of them read as null rather
            // than 0.
            Assert.All(await protocol.ReadAdaptation(), c => Assert.Null(c));
        }

        [Theory]
        [InlineData(EPlatformId.Ems, 5, 9)]
        [InlineData(EPlatformId.Ems, 4, 1)]
        [InlineData(EPlatformId.Jetronic, 4, 0)]
        public async Task LiveInfoFollowsTheUnit(EPlatformId platform, int major, int minor)
        {
            var unit = new EcuLink(platform, new Version(major, minor)) { Rpm = 2000 };
            using var protocol = await Connect(unit);

            // Rpm is read from the shared static values, which Connect cleared, so only this
            // unit's frames can set it.
            Assert.True(await Utils.WaitForResult(2000, () =>
                InfoContainer.Value.TryGetValue("Rpm", out var rpm) && rpm == 2000));

            // Each platform sets the bit of its own map failure flag. Both must map to
            // EErrorCode.MAP, while CLT stays clear.
            if (platform == EPlatformId.Ems)
                unit.FlagMajor = 1 << (int)EmsProtocol_v51.TFlagMajor.DAD;
            else
                unit.Errors = 1 << (int)JetronicProtocol_v40.TErrors.MapFail;
            Assert.True(await Utils.WaitForResult(2000, () => protocol.FlagValues.Errors[EErrorCode.MAP]));
            Assert.False(protocol.FlagValues.Errors[EErrorCode.CLT]);

            if (platform == EPlatformId.Ems)
            {
                // Checked on Ems only: the pedal bit must raise the pedal sensor error and not the
                // plate sensor error.
                unit.DbwSystemStatus |= 1 << (int)EmsProtocol_dbw.TDbwSystemStatus.PedalFail;
                Assert.True(await Utils.WaitForResult(2000, () => protocol.FlagValues.Errors[EErrorCode.DBW_PedalPosSensorFail]));
                Assert.False(protocol.FlagValues.Errors[EErrorCode.DBW_PlatePosSensorFail]);
            }
        }

        [Fact]
        public async Task RequestsWithoutAnswerEndWithinTheirTimeout()
        {
            var ems = new EcuLink(EPlatformId.Ems, new Version(5, 1));
            await ems.Connect(null);
            // A Jetronic protocol over an Ems unit gets no answer it accepts, and the
            // Ems-over-Jetronic pairing below fails the same way.
            using var jetronic = ProtocolFactory.Create(EPlatformId.Jetronic, ems);
            // The stopwatch spans the two mismatched probes and the two requests after the unit
            // goes away. All four must end within 6 seconds, which bounds each timeout.
            var watch = Stopwatch.StartNew();
            Assert.False(await jetronic.IsEcuConnected());

            var jetronicUnit = new EcuLink(EPlatformId.Jetronic, new Version(4, 1));
            await jetronicUnit.Connect(null);
            using var emsOnJetronic = ProtocolFactory.Create(EPlatformId.Ems, jetronicUnit);
            Assert.False(await emsOnJetronic.IsEcuConnected());

            using var protocol = ProtocolFactory.Create(EPlatformId.Jetronic, jetronicUnit);
            Assert.True(await protocol.IsEcuConnected());
            await jetronicUnit.Disconnect();
            Assert.Null(await protocol.ReadParam(0));
            Assert.False(await protocol.ReadEcuInfo());
            Assert.True(watch.ElapsedMilliseconds < 6000);
        }
    }
}
