using System;

namespace Invent.Protocol
{
    /// <summary>
    /// Информация о платформе ЭБУ
    /// </summary>
    public class EcuInfo
    {
        public EPlatformId PlatformId { get; set; }
        public Version ProtocolVersion { get; set; } = new Version();
        public string ProtocolVersionCode => GetProtocolVersionCode(PlatformId, ProtocolVersion);
        public string EcuName { get; set; }
        public Version FwVersion { get; set; }
        public Version HwVersion { get; set; }
        public DateTime ProductionDate { get; set; }
        public string EcuId { get; set; }

        /// <summary>
        /// Nothing read from the unit yet: ReadEcuInfo fills EcuId last
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(EcuId);

        /// <summary>
        /// Code of the info packet layout, as InfoContainer registers it: e51, j40
        /// </summary>
        public static string GetProtocolVersionCode(EPlatformId platformId, Version version) =>
            (platformId == EPlatformId.Ems ? "e" : "j") + version.Major + version.Minor;
    }
}
