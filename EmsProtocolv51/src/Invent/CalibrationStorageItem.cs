namespace Invent
{
    public static class CalibrationStorageItem
    {
        /// <summary>
        /// Блоки параметров в порядке TParamId; значение - индекс в ParamStorage
        /// </summary>
        public enum Params_ID
        {
            ID_PARAM1,
            ID_PARAM2,
            ID_PARAM3,
            ID_PARAM4,
            ID_PARAM5,
            ID_PARAM6,
            ID_PARAM7,
            ID_PARAM8,
            ID_PARAMD1,
            ID_PARAMD2
        }
    }
}
