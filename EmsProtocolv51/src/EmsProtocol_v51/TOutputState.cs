namespace EmsProtocol_v51 {
    public enum TOutputState : ushort
    {
        stpSTEP1,                // < Corner idle first step
        stpSTEP2,                // < Corner idle second step
        stpSTEP3,                // < Corner idle third step
        stpSTEP4,                // < Corner idle fourth step
        stpL1,                   // < L1 threshold fuel pump quick actuation
        stpL2,                   // < L2 threshold fuel pump quick actuation
        stpH1,                   // < H1 sequential input
        stpH2,                   // < H2 sequential input
        genX1,                   // < X1 conditional input
        genX2,                   // < X2 conditional input
        genX3,                   // < X3 conditional input
        genX4,                   // < X4 conditional input
    }
}
