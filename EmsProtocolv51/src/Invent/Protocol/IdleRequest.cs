namespace Invent.Protocol
{
    /// <summary>
    /// Периодический запрос, посылаемый ЭБУ, пока нет других запросов
    /// </summary>
    public class IdleRequest
    {
        public readonly Packet Packet;

        /// <summary>
        /// Idle intervals skipped between two sends of this request; 0 sends it every interval
        /// </summary>
        public readonly int Skip;

        public IdleRequest(Packet packet, int skip)
        {
            Packet = packet;
            Skip = skip;
        }
    }
}
