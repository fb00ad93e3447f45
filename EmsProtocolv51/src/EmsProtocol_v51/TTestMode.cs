namespace EmsProtocol_v51 {
    /*
     * Test mode (REQ_TEST_MODE)
     */
    public enum TTestMode : int
    {
        tmOff,                // will finish output test mode
        tmStartAngle,         // generate normal sparks and change angle on the fly using argument in the packet
        tmForcedAngle,        // generate sparks independent of table and angle corrections and change angle on the fly using argument in the packet
        tmSpark,              // hardcoded spark settings
        tmAutoOscillations,   // switch angle 30-50 deg BTDC on every this mode entering
        tmSparkDryer,         // generate continuous low-rpm sparks for more effective dry-up plugs
        tmAnalyzer,           // generate sparks with angle on input ifTpsIdleSwitch (from 3 to 40 degrees)
        tmInjector,           // switch to permanently injector TestArgument id (injectors must be disabled in the DiagManager)
        tmTach,               // calibrate tach rpm according to TestArgument rpm*0.1 value
        tmInjPwm,             // set injector PWM duty according to TestArgument
        tmIdleRpm,            // forced idle rpm to TestArgument value
    }
}
