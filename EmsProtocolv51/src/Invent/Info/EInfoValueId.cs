/*
 * Gives each value an index by position, from Rpm = 0 to BackPressure = 35. Count therefore equals
 * 36, the number of entries before it, and adding a member before Count shifts Count and every
 * later index.
 */
namespace Invent.Info
{
    /// <summary>
    /// Значения, доступные в массиве Info[]
    /// </summary>
    public enum EInfoValueId
    {
        Rpm,
        Map,
        Battery,
        Clt,
        Iat,
        LambdaCorrFast,
        LambdaCorrSlow,
        LambdaVoltage,
        InjectionTime,
        IdlePos,
        Boost,
        Lambda,
        Afr,
        Advance,
        Speed,
        Gear,
        Pedal,
        KnockRetard,
        KnockVoltage,
        OilT,
        OilP,
        AtOilT,
        FuelT,
        FuelP,
        FuelDP,
        FuelComposition,
        Egt,
        Egt1,
        Egt2,
        FuelLevel,

        CurrFuelConsLHr,
        CurrFuelCons,
        TripFuelCons,
        TripFuelUsed,
        TripDistance,
        BackPressure,


        Count
    }
}
