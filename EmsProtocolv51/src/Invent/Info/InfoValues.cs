/*
 * Two holders: one for info packet values and one for error and flag state. The fields are
 * readonly, so each Clear empties the existing collections in place instead of replacing them.
 */
using Invent.ErrorCodes;
using Invent.Protocol;

namespace Invent.Info
{
    /// <summary>
    /// Значения информационных пакетов
    /// </summary>
    public class InfoValues
    {
        public readonly InfoContainer InfoContainer = new InfoContainer();

        public void Clear() => InfoContainer.Clear();
    }

    /// <summary>
    /// Состояние ошибок и флагов
    /// </summary>
    public class FlagValues
    {
        public readonly FlagCollection<EErrorCode> Errors = new FlagCollection<EErrorCode>();
        public readonly FlagCollection<EFlagCode> Flags = new FlagCollection<EFlagCode>();

        public void Clear()
        {
            Errors.Clear();
            Flags.Clear();
        }
    }
}
