namespace EmsProtocol_v51 {
    /*
     * Secondary gas fuel system state machine
     */
    public enum TGasSystemState : int
    {
        fsInit,              // Initialization
        fsPetrol,            // Selected petrol working mode (working on petrol - no gas)
        fsPetrolFallback,    // Gas is selected but not ready due to errors - working on petrol
        fsGasWaiting,        // Gas is selected but gas system is not ready to work yet
        fsGasRailFilling,    // Gas is selected and gas rail is filling now before injection
        fsGas,               // Gas system is working on gas
    }
}
