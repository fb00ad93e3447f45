namespace EmsProtocol_v51 {
    /*
     * Uniqie packets (param structs set) indentifiers
     */
    public enum TParamId : int
    {
        prmParam1,         // Type TParamStruct         Common settings
        prmParam2,         // Type TParamStruct2        Common settings
        prmParam3,         // Type TParamStruct3        Common settings
        prmParam4,         // Type TParamStruct4        Common settings
        prmParam5,         // Type TParamStruct5        Common settings
        prmParam6,         // Type TParamStruct6        Common settings
        prmParam7,         // Type TParamStruct7        Common settings
        prmParam8,         // Type TParamStruct8        Common settings
        prmParamD1,        // Type TParamStructDouble   Additional common settings for FuelDouble
        prmParamD2,        // Type TParamStructDouble   Unused
        prmParamCount,
    }
}
