namespace EmsProtocol_v51 {
    public enum TInputFunc : int
    {
        ifOff,
        ifTable12,         // Ignition table selection bit 1
        ifAutoStart,       // Auto-start input
        ifACSwitch,        // Air conditioner switch
        ifTractionOff,     // Traction off button
        ifDispSwitch,      // Display mode switch
        ifLaunch,          // Launch control button
        ifAngleRetard,     // Anti-lag or spark enable
        ifTpsIdleSwitch,   // Throttle idle position button
        ifClutch,          // Clutch pedal
        ifAntiLag,         // Anti-lag functionality switch
        ifATSwitch,        // Automatic transmission shift switch (automatic/manual)
        ifMarker,          // Marker input for time measurements
        ifMethanol,        // Methanol injection switch
        ifATSelectorR,     // Automatic transmission selector for R - Reverse gear
        ifATSelectorD,     // Automatic transmission selector for D - Drive mode
        ifATSelector3 = 16,// Automatic transmission selector for 3/Low - Low drive mode
        ifATSelector2,     // Automatic transmission selector for 2/Inter - Intermediate drive mode
        ifATSelector1,     // Automatic transmission selector for 1/Hold - Over-Drive mode
        ifATSportMode,     // Automatic transmission sport mode switch

        ifCount
    }
}
