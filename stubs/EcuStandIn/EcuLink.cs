// Stand-in for the ECU at the end of the Bluetooth link: an IDataLink whose far end is an EMS or
// Jetronic unit of the protocol version chosen when it is created. It keeps its own firmware
// version, name, chip id, parameter blocks, table blocks and adaptation cells, answers the
// requests of ProtocolEms and ProtocolJetronic from that state, and sends info packets of its
// version's layout: an EMS unit by itself while connected, a Jetronic unit on REQ_INFO.
// Like a unit that speaks only its own protocol generation, it leaves a request unanswered when
// the request's version byte is of another major version.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Invent;
using Invent.DataLink;
using Invent.Protocol;

namespace EcuStandIn
{
    public class EcuLink : DataLinkBase, IDataLink
    {
        const byte REQ_INFO = 0x00, RES_INFO = 0x01, REQ_READ_PARAM = 0x10, REQ_WRITE_PARAM = 0x20,
            REQ_READ_TABLE = 0x30, REQ_WRITE_TABLE = 0x40, REQ_READ_ADAPTATION = 0x52, REQ_WRITE_ADAPTATION = 0x54,
            REQ_READ_INFO = 0x90, REQ_WRITE_INFO = 0x92, REQ_VERSION = 0xF0, RES_ERROR = 0xFF;
        const int ParamBlockSize = 96, TableBlockSize = 64, TableBlockCount = 64, AdaptationCells = 64;
        const int EmsSlowPages = 9;

        public readonly EPlatformId Platform;
        public readonly Version ProtocolVersion;
        public string FirmwareVersion;
        public string Name = "Stand-in ECU";
        public byte HardwareVersion = 0x61;
        public DateTime ProductionDate = new DateTime(2024, 5, 17, 0, 0, 0, DateTimeKind.Utc);
        public readonly List<byte[]> ParamBlocks;
        public readonly byte[] TableBlocks = new byte[TableBlockSize * TableBlockCount];
        public readonly byte[] Adaptation = new byte[AdaptationCells];

        // live state sent in info packets
        public int Rpm = 850;
        public sbyte Clt = 90;
        public byte FlagMajor, FlagMinor, FlagNotify, FlagNotify2;
        public byte DbwDriverStatus = 1 << 3;   // configuration OK
        public byte DbwSystemStatus = 1 << 0;   // connection OK
        public byte InfoFlag, Errors, IOState;  // Jetronic
        public int InfoPeriodMs = 50;

        readonly List<byte> fromApp = new List<byte>();
        readonly object wire = new object();
        CancellationTokenSource broadcast;
        int slowPage;

        public EcuLink(EPlatformId platform, Version protocolVersion)
        {
            Platform = platform;
            ProtocolVersion = protocolVersion;
            FirmwareVersion = $"{protocolVersion.Major}.{protocolVersion.Minor}.20";
            int paramCount = platform == EPlatformId.Ems ? 10 : 2;
            ParamBlocks = Enumerable.Range(0, paramCount).Select(_ => new byte[ParamBlockSize]).ToList();
            if (platform == EPlatformId.Ems)
                Array.Fill(Adaptation, (byte)128);
        }

        public List<DeviceListItem> AvailableDevices => new List<DeviceListItem>
        {
            new DeviceListItem { Name = Name, Description = $"{Platform} {ProtocolVersion}", DeviceId = "stand-in" }
        };

        public Task Connect(DeviceListItem dev)
        {
            LinkStatus = EDataLinkStatus.Connecting;
            LinkStatus = EDataLinkStatus.Connected;
            if (Platform == EPlatformId.Ems)
            {
                broadcast = new CancellationTokenSource();
                _ = BroadcastLoop(broadcast.Token);
            }
            return Task.CompletedTask;
        }

        public Task Disconnect()
        {
            broadcast?.Cancel();
            LinkStatus = EDataLinkStatus.Disconnecting;
            LinkStatus = EDataLinkStatus.Disconnected;
            return Task.CompletedTask;
        }

        public async Task Reconnect()
        {
            await Disconnect();
            await Connect(null);
        }

        public void SendBytes(byte[] buf, int count)
        {
            if (!IsConnected)
                return;
            var frames = new List<byte[]>();
            lock (fromApp)
            {
                fromApp.AddRange(buf.Take(count));
                while (fromApp.Count > 0 && fromApp.Count >= fromApp[0])
                {
                    int length = Math.Max((int)fromApp[0], 1);
                    frames.Add(fromApp.Take(length).ToArray());
                    fromApp.RemoveRange(0, length);
                }
            }
            foreach (var frame in frames)
                if (frame.Length >= 3 && (frame[^1] >> 4) == ProtocolVersion.Major)
                    Answer(frame);
        }

        void Answer(byte[] req)
        {
            byte type = req[1];
            if (type == REQ_INFO && Platform == EPlatformId.Jetronic)
            {
                SendInfo();
                return;
            }
            byte id = req.Length > 3 ? req[2] : (byte)0;
            byte[] data = req.Skip(3).Take(req.Length - 4).ToArray();
            byte[][] answer = Platform == EPlatformId.Ems ? AnswerEms(type, id, data) : AnswerJetronic(type, id, data);
            if (answer == null)
                Send(RES_ERROR, new byte[2]);
            else
                Send((byte)(type + 1), answer);
        }

        byte[][] AnswerEms(byte type, byte id, byte[] data)
        {
            switch (type)
            {
                case REQ_READ_INFO when id == 0: return new[] { new[] { id }, Ascii(Name, ParamBlockSize) };
                case REQ_READ_INFO when id == 1: return new[] { new[] { id }, Adaptation, new byte[ParamBlockSize - AdaptationCells] };
                case REQ_WRITE_INFO when id == 0:
                    Name = Encoding.ASCII.GetString(data).Split('\0')[0];
                    return new[] { new[] { id } };
                case REQ_WRITE_INFO when id == 1:
                    Array.Fill(Adaptation, (byte)128);
                    return new[] { new[] { id } };
                default: return AnswerCommon(type, id, data);
            }
        }

        byte[][] AnswerJetronic(byte type, byte id, byte[] data)
        {
            switch (type)
            {
                case REQ_READ_INFO: return new[] { Ascii(Name, 64) };
                case REQ_WRITE_INFO:
                    // the name follows the type byte directly
                    Name = Encoding.ASCII.GetString(new[] { id }.Concat(data).ToArray()).Split('\0')[0];
                    return new byte[0][];
                case REQ_READ_ADAPTATION: return new[] { new[] { id }, Adaptation };
                case REQ_WRITE_ADAPTATION:
                    Array.Clear(Adaptation);
                    return new[] { new[] { id } };
                default: return AnswerCommon(type, id, data);
            }
        }

        byte[][] AnswerCommon(byte type, byte id, byte[] data)
        {
            switch (type)
            {
                case REQ_VERSION:
                    return new[] { Ascii(FirmwareVersion, 12), ChipId() };
                case REQ_READ_PARAM when id < ParamBlocks.Count:
                    return new[] { new[] { id }, ParamBlocks[id] };
                case REQ_WRITE_PARAM when id < ParamBlocks.Count:
                    Array.Copy(data, ParamBlocks[id], Math.Min(data.Length, ParamBlockSize));
                    return new[] { new[] { id } };
                case REQ_READ_TABLE when id < TableBlockCount:
                    return new[] { new[] { id }, TableBlocks.Skip(id * TableBlockSize).Take(TableBlockSize).ToArray() };
                case REQ_WRITE_TABLE when id < TableBlockCount:
                    Array.Copy(data, 0, TableBlocks, id * TableBlockSize, Math.Min(data.Length, TableBlockSize));
                    return new[] { new[] { id } };
                default:
                    return null;
            }
        }

        byte[] ChipId()
        {
            var chip = new byte[16];
            chip[0] = 0x02;                 // product id
            chip[2] = HardwareVersion;
            // big-endian unix time, as the unit stamps it
            uint seconds = (uint)new DateTimeOffset(ProductionDate).ToUnixTimeSeconds();
            BitConverter.GetBytes(seconds).Reverse().ToArray().CopyTo(chip, 3);
            chip[15] = 0xFF;
            return chip;
        }

        async Task BroadcastLoop(CancellationToken stop)
        {
            while (!stop.IsCancellationRequested)
            {
                SendInfo();
                try { await Task.Delay(InfoPeriodMs, stop); }
                catch (OperationCanceledException) { }
            }
        }

        /// <summary>
        /// An info packet of this version's layout (InfoContainer)
        /// </summary>
        void SendInfo()
        {
            byte[] info;
            if (Platform == EPlatformId.Jetronic)
            {
                ushort period = (ushort)(Rpm > 0 ? 6250000 / Rpm : 0);     // 6.25 MHz timer
                info = new byte[48];        // bytes 2..49 of the frame
                info[0] = 1;                // runlevel
                info[1] = InfoFlag;
                info[2] = Errors;
                BitConverter.GetBytes(period).CopyTo(info, 5);
                info[10] = (byte)Clt;
                info[20] = IOState;
            }
            else
            {
                bool shortPage = ProtocolVersion == new Version(4, 1) || ProtocolVersion == new Version(5, 1);
                info = new byte[23 + (shortPage ? 10 : 11)];
                ushort period = (ushort)(Rpm > 0 ? 10000000 / Rpm : 0);    // 10 MHz timer
                info[0] = 1;                // runlevel
                BitConverter.GetBytes(period).CopyTo(info, 4);
                int page = slowPage++ % EmsSlowPages;
                info[22] = (byte)page;
                var slow = info.AsSpan(23);
                switch (page)
                {
                    case 1: slow[0] = FlagMajor; slow[1] = FlagMinor; slow[2] = FlagNotify; slow[3] = FlagNotify2; break;
                    case 7: slow[3] = DbwDriverStatus; slow[4] = DbwSystemStatus; break;
                    case 8: slow[0] = (byte)Clt; break;
                }
            }
            Send(RES_INFO, info);
        }

        void Send(byte type, params byte[][] parts)
        {
            var body = parts.SelectMany(p => p).ToArray();
            var frame = new byte[body.Length + 3];
            frame[0] = (byte)frame.Length;
            frame[1] = type;
            body.CopyTo(frame, 2);
            frame[^1] = ProtocolVersion.ToByte();
            lock (wire)
                RaiseBytesReceived(frame);
        }

        static byte[] Ascii(string text, int size)
        {
            var bytes = new byte[size];
            Encoding.ASCII.GetBytes(text).Take(size).ToArray().CopyTo(bytes, 0);
            return bytes;
        }
    }
}
