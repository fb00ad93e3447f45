namespace Dashboard {
    using System;

    ///<summary>
    /// Argumente für EcuLinkChanged-Ereignis
    /// </summary>
    public class EcuLinkChangedEventArgs : EventArgs {
        ///<summary>
        /// Verbindungszustand
        ///</summary>
        public eEcuLinkStatus LinkStatus;
    }
}
