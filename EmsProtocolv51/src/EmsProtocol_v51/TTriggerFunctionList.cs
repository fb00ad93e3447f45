/*
 * Numbers trigger functions 0 to 8, and tfCount equals 9.
 */
namespace EmsProtocol_v51 {
    public enum TTriggerFunctionList : int
    {
        tfOff,                /* 0 */
        tfVvt1,               /* 1 */
        tfVvt2,               /* 2 */
        tfVvt1b,              /* 3 */
        tfVvt2b,              /* 4 */
        tfSpeed11,            /* 5 */
        tfSpeed12,            /* 6 */
        tfSpeed21,            /* 7 */
        tfSpeed22,            /* 8 */

        /// <summary>
        /// tfCount is a bound, not a function.
        /// </summary>
        tfCount,
    }

    /// <summary>
    /// Flex fuel is kept in its own enum at 64, well outside the 0 to 8 range of the list above.
    /// </summary>
    public enum TTriggerFunctionListFlexFuel : int
    {
        tfFlexFuel = 64,     // @TParamStructDouble.Tfunc1
    }
}
