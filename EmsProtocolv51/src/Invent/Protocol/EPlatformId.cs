/*
 * Assigns the two platform kinds the fixed codes 0x65 and 0x6A.
 */
namespace Invent.Protocol
{
    public enum EPlatformId
    {
        Ems = 0x65,
        Jetronic = 0x6A
    }

}
