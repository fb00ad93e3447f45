namespace Dashboard {
    using System;
    
    
    /// <summary>
    ///   Wandelt Aufzählungen in Lokalisierungsstrings um
    /// </summary>
    public static class eEcuLinkStatusDesc
    {
        /// <summary>
        ///   Erstellt Strings für eEcuLinkStatus
        /// </summary>
        /// <param name="e">Wert für den ein String erstellt werden soll</param>
        /// <returns>Lokalisierungsstring</returns>
        public static string Description(this eEcuLinkStatus e)
        {
            switch (e) {
                case eEcuLinkStatus.Disconnected: return ElroRio.Locale.Lang.Disconnected;
                case eEcuLinkStatus.Connecting: return ElroRio.Locale.Lang.Connecting;
                case eEcuLinkStatus.Searching: return ElroRio.Locale.Lang.Searching;
                case eEcuLinkStatus.Loading: return ElroRio.Locale.Lang.Loading;
                case eEcuLinkStatus.Connected: return ElroRio.Locale.Lang.Connected;
                default: return e.ToString();
            }
        }

    }
}
