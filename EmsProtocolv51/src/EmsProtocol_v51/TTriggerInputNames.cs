/*
 * Names trigger inputs 0 to 6; tiCount equals 7, the same length as ParamStruct2.TriggerFunc.
 */
namespace EmsProtocol_v51 {
    public enum TTriggerInputNames : int
    {
        tiDno,                /* 0 */
        tiDh1,                /* 1 */
        tiDh2,                /* 2 */
        tiDh3,                /* 3 */
        tiDh4,                /* 4 */
        tiDh5,                /* 5 */
        tiReserved2,          /* 6 */
        tiCount,
    }
}
