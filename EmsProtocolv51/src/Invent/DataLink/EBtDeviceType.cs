namespace Invent.DataLink
{
    /// <summary>
    /// Тип обнаруженного bluetooth-устройства
    /// </summary>
    public enum EBtDeviceType
    {
        /// <summary>
        /// устройство для классической версии BT - означает, что нужно будет устанавливать канал для обмена данными
        /// </summary>
        Spp,
        /// <summary>
        /// Bluetooth Low Energy - способ самодостаточный и автоматически становится готов к приёме данных
        /// </summary>
        Ble
    }
}
