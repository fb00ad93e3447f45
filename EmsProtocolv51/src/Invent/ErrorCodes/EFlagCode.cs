/*
 * Numbers the flag codes from TCS = 0 to TableSwitch = 8 in declaration order.
 */
namespace Invent.ErrorCodes
{
    /// <summary>
    /// коды флагов ошибок
    /// </summary>
    public enum EFlagCode
    {
        TCS,
        METHANOL,
        LAUNCH,
        IDLESW,
        FULLSW,
        EXTSW,
        ACSW,
        ANTILAG,
        TableSwitch
    }
}
