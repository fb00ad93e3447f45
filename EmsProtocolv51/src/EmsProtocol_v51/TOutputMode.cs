namespace EmsProtocol_v51 {
    public enum TOutputMode : int
    {
        omFuelPump = 128,        // Available on all outputs @see TOutputLogic
        omNitroMethanol,         // Available on all outputs @see TOutputLogic
        omKnock, // Unused        // Available on all outputs @see TOutputLogic
        omAirConditioner,        // Available on all outputs @see TOutputLogic
        omFan,                   // Available on all outputs @see TOutputLogic
        omMainRelay,             // Available on all outputs @see TOutputLogic
        omStarterBlock,          // Available on all outputs @see TOutputLogic
        omAutoStart,             // Available on all outputs @see TOutputLogic
        omShowCE, // Unused       // Available on all outputs @see TOutputLogic
        omGasValve,              // Available on all outputs @see TOutputLogic
        omGasLed,                // Available on all outputs @see TOutputLogic
        omRail1,                 // Available on all outputs @see TOutputLogic
        omRail2,                 // Available on all outputs @see TOutputLogic
        omTcs,                   // Available on all outputs @see TOutputLogic
        omButton,                // Available on all outputs @see TOutputLogic
        omShiftLight,            // Available on all outputs @see TOutputLogic
        omATS1,                  // Available on all outputs @see TOutputLogic
        omATS2,                  // Available on all outputs @see TOutputLogic
        omATS3,                  // Available on all outputs @see TOutputLogic
        omATS4,                  // Available on all outputs @see TOutputLogic
        omATConvLock,            // Available on all outputs @see TOutputLogic
        omLastItem,
    }
}
