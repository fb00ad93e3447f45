/*
 * Feeds hand-built info packets to InfoContainer and checks the values it publishes in its static
 * Value table, for each protocol code.
 */
using Invent.Protocol;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EmsProtocol.Tests
{
    public class InfoContainerTests
    {
        static Packet Frame(int length, byte type)
        {
            var pkt = new Packet();
            pkt.Length = (byte)length;
            pkt.Type = type;
            return pkt;
        }

        [Fact]
        public void EmsFrameGivesRpmFromPeriodAndTheSlowPageValues()
        {
            var pkt = Frame(36, 0x01);
            // The period is little-endian, low byte first: 0x1388 is 5000.
            pkt.Data[6] = 0x88; pkt.Data[7] = 0x13;   // period 5000
            pkt.Data[24] = 1;                          // slow page 1: flags
            pkt.Data[25] = 0x05;                       // FlagMajor
            var info = new InfoContainer();

            Assert.True(info.ParseInfoPacket(pkt, "e51"));

            Assert.Equal(2000, InfoContainer.Value["Rpm"]);
            Assert.Equal(5, InfoContainer.Value["FlagMajor"]);
        }

        [Fact]
        public void JetronicFrameIsReadFlat()
        {
            var pkt = Frame(51, 0x01);
            pkt.Data[4] = 0x10;                        // Errors
            // The Jetronic frame is 51 bytes and holds the period at another offset; 0x186A is
            // 6250, which must give 1000 rpm.
            pkt.Data[7] = 0x6A; pkt.Data[8] = 0x18;   // period 6250
            var info = new InfoContainer();

            Assert.True(info.ParseInfoPacket(pkt, "j40"));

            Assert.Equal(1000, InfoContainer.Value["Rpm"]);
            Assert.Equal(0x10, InfoContainer.Value["Errors"]);
        }

        [Fact]
        public void UnknownCodeOrOtherPacketTypeIsNotParsed()
        {
            var info = new InfoContainer();
            Assert.False(info.ParseInfoPacket(Frame(36, 0x01), "e99"));
            Assert.False(info.ParseInfoPacket(Frame(36, 0x11), "e51"));
        }
    }
}
