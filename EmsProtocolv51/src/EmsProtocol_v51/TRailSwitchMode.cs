namespace EmsProtocol_v51 {
    /*
     * Mode of gas pressure rail switch mechanics
     */
    public enum TRailSwitchMode : int
    {
        rswOff,               // No rail switching at all. 1th gas rail is taken anyway.
        rswLpgAuto,           // Switch mode is based on H1/H2 tables. Fill rail pressure as DF.
        rswByOutputSettings,  // Use output settings to control the most complex CNG modes. Fill rail pressure according to outputs.
        rswWithCalibrations   // Old mode. Not recommended.
    }
}
