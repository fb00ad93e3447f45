using Invent.Info;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Invent.Protocol
{
    internal interface IInfoPacket
    {
        string ProtocolVersionCode { get; }
        byte InfoPacketId { get; }
        void ParseInfoPacket(byte[] buf);
        void BindDictionary(Dictionary<string, double> dict);
    }

    public interface IPacketProcessor
    {
        void SendPacket(Packet pkt);
        Action<Packet> ReceivePacket { get; set; }
    }

    public interface IProtocol:IDisposable
    {
        /// <summary>
        /// Информация о платформе ЭБУ
        /// </summary>
        EcuInfo EcuInfo { get; set; }

        /// <summary>
        /// Контейнер для информационных пакетов
        /// </summary>
        InfoContainer InfoContainer { get; set; }

        /// <summary>
        /// Структура, содержащая состояние всех флагов
        /// </summary>
        FlagValues FlagValues { get; set; }


        // requests
        Task<bool> ReadEcuInfo();
 
        Task<bool> IsEcuConnected();

        Task<byte[]> ReadParam(int ParamId);

        Task<bool> WriteParam(int ParamId, byte[] data);

        Task<byte[]> ReadTableBlock(int BlockId);

        Task<bool> WriteTableBlock(int BlockId, byte[] Data);

        Task<bool> WriteEcuName(string Name);

        Task<List<int?>> ReadAdaptation();
        Task<bool> ClearAdaptation();
    }

    public interface IRequest
    {
        /// <summary>
        /// Отправка запроса к ЭБУ и ожидание ответного пакета
        /// </summary>
        Task<Packet> SendRequest(Packet request);

        /// <summary>
        /// Список периодических запросов, посылаемых ЭБУ, чтобы держать соединение открытым
        /// </summary>
        List<IdleRequest> IdleRequests { get; set; }

        /// <summary>
        /// Интервал в мс между периодическими запросами в поток
        /// </summary>
        int IdleDelayMs { get; set; }

        Action<Packet> ReceiveBroadcast { get; set; }
    }
}
