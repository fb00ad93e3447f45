/*
 * Identifies display values: dvTripFuelCons through dvBoost take 64 to 71, and the four gauge
 * entries take 128 to 131.
 */
namespace EmsProtocol_v51 {
    /*
     * Values available on display
     */
    public enum TDispValueId : int
    {
        dvTripFuelCons = 64,
        dvCurrFuelCons,
        dvTripDist,
        dvTripFuel,
        dvAfr,
        dvLambdaCorr,
        dvVoltage,
        dvBoost,
        dvFuelGauge1 = 128,
        dvFuelGauge2,
        dvBoostGauge1,
        dvBoostGauge2,
    }
}
