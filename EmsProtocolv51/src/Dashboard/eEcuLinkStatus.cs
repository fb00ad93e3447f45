/*
 * Lists the five link states of an ECU connection, numbered 0 to 4.
 */
namespace Dashboard
{
    public enum eEcuLinkStatus
    {
        Disconnected = 0,
        Connecting = 1,
        Searching = 2,
        Loading = 3,
        Connected = 4,
    }
}
