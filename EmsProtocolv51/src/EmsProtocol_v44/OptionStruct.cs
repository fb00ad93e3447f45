/*
 * Byte-backed enumeration whose eight members take implicit values 0 through 7 in declaration
 * order.
 */
namespace EmsProtocol_v44;


public enum OptionStruct : byte
{
    DbwEnable,
    CylBankOddEven,
    ParallelSpark,
    AfrControl,
    TpsMapCorrEnable,
    PhasedInj,
    PhasedSpark,
    ParallelInj,
}
