/*
 * Describes one device found in a device list.
 */
namespace Invent.DataLink
{
    public class DeviceListItem
    {
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public string DeviceId { get; set; } = "";
        public EBtDeviceType DeviceType { get; set; }
        // BtPlatform specific
        public object Device { get; set; } = new object();
        /// <summary>
        /// Fields are joined without a separator, so Name "ab" with empty Description hashes like
        /// Name "a", Description "b".
        /// </summary>
        public int Hash => (Name + Description + DeviceId).GetHashCode();
    }
}
