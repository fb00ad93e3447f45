namespace EmsProtocol_v51
{
    public enum TMainCalcMode : int
    {
        mcmSpeedDensity, // 3D map based speed density mode (AC MAP)
        mcmAlphaN,       // 3D map based alpha-N mode (FM MAP)
        mcmAfs,          // 3D map based AFS mode (Exhaust O2 or wide-band O2 sensor)
        mcmMixed,        // Mixed(speed-density/alpha-N/AFS) mode
    }
}
