namespace EmsProtocol_v51 {
    public enum TOutputLogic : int
    {
        olOff,
        olAnd,
        olOr,
        olXor,
        olIdleCorr,  // Unique configuration for CornerIdle adjustment
    }
}
