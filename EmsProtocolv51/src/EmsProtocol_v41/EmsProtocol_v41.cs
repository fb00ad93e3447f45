/*
 * Gives each of three sets of eight engine options a number from 0 to 7, matching the bit
 * positions of one byte. Read as a bit position, AfrControl = 3 would select mask 1 << 3 = 0x08.
 */
namespace EmsProtocol_v41
{
    public enum OptionStruct : byte
    {
        DbwEnable = 0,
        ___free = 1,

        ParallelSpark = 2,
        AfrControl = 3,

        TpsMapCorrEnable = 4,
        PhasedInj = 5,
        PhasedSpark = 6,

        ParallelInj = 7,
    }

    public enum OptionStruct2 : byte
    {
        InvertDUI = 0,
        EgtBoostLimit = 1,
        PhasedStart = 2,
        Mode_36_1 = 3,
        EnableDD = 4,
        BoostSpoolEnable = 5,
        BoostExtOpt = 6,
        BoostOffPartLoad = 7,
    }

    public enum OptionStruct3 : byte
    {
        IdleStepperMode = 0,
        ___EnableSleepMode = 1,
        DoubleInjRail = 2,
        DFLevelMode = 3,

        NarrowbandSensor = 4,
        Mode_36_2_2_2 = 5,
        Mode_32_2_1 = 6,
        ExternalMap = 7,
    }
}
