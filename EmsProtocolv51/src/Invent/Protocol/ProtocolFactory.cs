/*
 * Picks the protocol class for a platform: Ems gets ProtocolEms and Jetronic gets ProtocolJetronic
 * over the given link, and any other EPlatformId throws NotSupportedException naming it.
 */
using System;
using Invent.DataLink;

namespace Invent.Protocol
{
    public static class ProtocolFactory
    {
        public static IProtocol Create(EPlatformId platformId, IDataLink link)
        {
            switch (platformId)
            {
                case EPlatformId.Ems: return new ProtocolEms(link);
                case EPlatformId.Jetronic: return new ProtocolJetronic(link);
                default: throw new NotSupportedException(platformId.ToString());
            }
        }
    }
}
