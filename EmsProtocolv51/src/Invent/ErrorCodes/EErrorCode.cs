/*
 * Numbers the error kinds. MAP through VVT take implicit values 0 to 12, EGR is pinned at 13, and
 * the DBW entries continue from 14 up to DBW_PedalPosSensorFail at 22.
 */
namespace Invent.ErrorCodes
{
    /// <summary>
    /// типы ошибок
    /// </summary>
    public enum EErrorCode
    {
        MAP,
        CKP,
        CMP,
        DBW,
        TDC,
        CLT,
        OILP,
        FUELP,
        LAMBDA,
        IAT,
        FUELT,
        OILT,
        VVT,
        EGR= 13,
        DBW_ConnFail = 14,
        DBW_ConfigError = 15,
        DBW_PlatePosSensorInt = 16,
        DBW_PlatePosSensorFail = 17,
        DBW_PositioningFail,
        DBW_MotorOpenCircuit,
        DBW_MotorOverload,
        DBW_PedalPosSensorInt,
        DBW_PedalPosSensorFail
    }
}
