using System.Runtime.InteropServices;

namespace EmsProtocol_v51 {
    /* 
     * REQ_TEST_MODE (6 bytes) type 160
     */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TReqTestMode
    {
        public byte Length;
        public byte Type;
        public byte TestMode;     /* 2 @see TTestMode */
        public byte TestArgument; /* 3 argument depended to TestMode, ex. -KnockSettings.Advance for mode 1 */
    }
}
