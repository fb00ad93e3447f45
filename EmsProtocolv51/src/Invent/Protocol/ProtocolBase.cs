using System;
using System.Threading.Tasks;
using Invent.DataLink;
using Invent.Info;

namespace Invent.Protocol
{
    /// <summary>
    /// Common part of the platform protocols: the packet and request layers over the data link,
    /// and what the protocol knows of the unit
    /// </summary>
    public class ProtocolBase : IDisposable
    {
        readonly PacketProcessor packetProcessor;
        readonly RequestManager requestManager;

        protected IRequest Request => requestManager;

        public EcuInfo EcuInfo { get; set; }
        public InfoContainer InfoContainer { get; set; }
        public FlagValues FlagValues { get; set; }

        public ProtocolBase(EPlatformId platformId, IDataLink link)
        {
            EcuInfo = new EcuInfo { PlatformId = platformId };
            packetProcessor = new PacketProcessor(link);
            requestManager = new RequestManager(packetProcessor, () => EcuInfo.ProtocolVersion.ToByte());
        }

        /// <summary>
        /// Forgets what ReadEcuInfo reads; the platform and protocol version stay
        /// </summary>
        protected void CleanEcuInfo()
        {
            EcuInfo = new EcuInfo { PlatformId = EcuInfo.PlatformId, ProtocolVersion = EcuInfo.ProtocolVersion };
        }

        protected void _debugPrint(string text) => SysLog.WriteLine(GetType().Name + ": " + text);

        /// <summary>
        /// Sends the request as packet type <paramref name="type"/> and waits for its answer
        /// </summary>
        /// <returns>the answer, or null on timeout or RES_ERROR</returns>
        protected async Task<TRes?> SendRequest<TType, TReq, TRes>(TType type, TReq request)
            where TType : Enum where TReq : struct where TRes : struct
        {
            var pkt = new Packet(request);
            pkt.Type = Convert.ToByte(type);
            var resp = await Request.SendRequest(pkt);
            if (resp == null || resp.Type == Packet.PacketTypeError)
                return null;
            return resp.ToStruct<TRes>();
        }

        public void Dispose()
        {
            requestManager.Dispose();
            packetProcessor.Dispose();
        }
    }
}
