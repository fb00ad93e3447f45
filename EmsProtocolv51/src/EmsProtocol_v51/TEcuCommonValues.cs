namespace EmsProtocol_v51 {
    /*
     * Common ECU values identifiers
     */
    public enum TEcuCommonValues : int
    {
        cvOff,       // 0 Off

        cvRpm,       // 1 Crankshaft rpm
        cvTps,       // 2 Throttle position (%)
        cvSpeed,     // 3 Vehicle speed (km/h)

        cvKpa,       // 4 MAP, kPa
        cvClt,       // 5 Coolant temperature
        cvIat,       // 6 Intake air temperature
        cvEgt,       // 7 Exhaust gas temperature
        cvOilT,      // 8 Oil temperature

        cvAirflow,   // 9 Airflow sensor (l/s)

        cvAn1,       // 10 A1 input
        cvAn2,       // 11 A2 input
        cvAn3,       // 12 A3 input
        cvAn4,       // 13 A4 input

        cvAn5,       // 14 A5 input
        cvAn6,       // 15 A6 input

        cvAn7,       // 16 A7 input
        cvAn8,       // 17 A8 input

        cvAn9,       // 18 A9 input
        cvAn10,      // 19 A10 input

        cvVoltage,   // 20 Board voltage
        cvFuelLevel, // 21 Fuel level sensor (%)

        cvFuelP,     // 22 Fuel pressure kPa
        cvFuelT,     // 23 Fuel temperature
        cvBackP,     // 24 Back pressure kPa

        ecuCommonValuesCount,
    }
}
