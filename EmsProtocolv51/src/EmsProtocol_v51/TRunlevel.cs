namespace EmsProtocol_v51 {
    /*
     * Main runlevel
     */
    public enum TRunlevel : int
    {
        RL_INIT,           // 0 Initialize
        RL_STOP,           // 1 Engine is stopped
        RL_PUSK,           // 2 Engine is starting
        RL_IDLE,           // 3 Engine is rotating <= IdleSwitchRpm
        RL_MAIN,           // 4 Engine is working > IdleSwitchRpm
    }
}
