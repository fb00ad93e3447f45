namespace EmsProtocol_v51
{
    /*
     * Secondary command by primary command id
     */
    public enum TInfoType : int
    {
        itEcuName,
        itLambdaAdapt,
        itOutputNames,    // < @see TOutputNames
        itEmptyTables,    //   unique input with action, memory erase
        itReadTable3d = 10,
        itReadTable2d,
        itReadTableTemp,
        itReadTableVolt,
        itReadTableLag,
        itCount,
    }
}
