namespace EmsProtocol_v51 {
    public enum eTableId : int
    {
        /* Speed density grids */
        GridRpm8IdleAngle,            /* 0 */
        GridRpm16,                    /* 1 */
        GridRpm12,                    /* 2 */
        GridRpmBoost,                 /* 3 */

        /* Preload single-dimension tables */
        sDefaultAirTCorr,             /* 4 */

        /* Sensor tables */
        SensorCltConv,                /* 5 TThermCorrTable */
        SensorIatConv,                /* 6 TThermCorrTable */
        SensorFuelTConv,              /* 7 TThermCorrTable */
        SensorOilTConv,               /* 8 TThermCorrTable */
        SensorThrottle100kpa,         /* 9 TThrottle100kpaTable */
        SensorAirChargeHeatSoak,      /* 10 TAirChargeHeatSoakTable */

        /* Fuel/Ignition 3D corrections */
        InjVe3d,                      /* 11 TInjectionVe */
        InjLambdaMult3d,              /* 12 TInjectionLambdaMultipler */
        sInjAngle3d,                  /* 13 TDefaultAngle */
        InjLag,                       /* 14 TDefaultInjectionLag */
        InjTransientByRpm,            /* 15 TInjectionTransient */
        InjFlowCorr,                  /* 16 TInjectionFlowCorrection */
        InjCltCorr,                   /* 17 TInjectionCltCorr */
        sInjPerCylCorr,               /* 18 TInjectionPerCyl */
        sInjFuelTCorr,                /* 19 TInjectionFuelTCorr */
        sInjFuelPCorr,                /* 20 TInjectionFuelPCorr */
        sInjFuelPLagCorr,             /* 21 TInjectionFuelPLagCorr */

        /* Ignition 2D/3D corrections */
        sIgnAngle3d,                  /* 22 TIgnAngle */
        sIgnIdleAngle,                /* 23 TIgnIdleAngle */
        sIgnCltCorr,                  /* 24 TIgnCltCorr */
        sIgnChargeTCorr,              /* 25 Ignition Charge Temperature Correction */
        sIgnAccelCorrByRpm,           /* 26 Ignition Angle Acceleration Correction */
        sIgnPerCylCorr,               /* 27 Ignition Per Cylinder Correction */
        sIgnPerGearCorr,              /* 28 Ignition Angle Corrections Per Gear */

        /* Coil dwell corrections */
        DwellByVolt,                  /* 29 TCoilDwellByVolt */
        DwellByRpm,                   /* 30 TCoilDwellByRpm */

        /* Detonation control */
        KnockGain,                    /* 31 TKnockGainByRpm */

        /* Boost pressure control */
        BoostBaseDuty,                /* 32 TIdlePosByRpm */
        BoostTargetByRpm,             /* 33 TBoostTargetByRpm */
        BoostTargetLimitByTps,        /* 34 Boost Target based on Throttle Position */
        sBoostBaseDutyPerGearCorr,    /* 35 TBoostBaseDutyCorrPerGear */
        BoostTargetLimitPerGear,      /* 36 Boost Target Limit per Gear */

        /* DBW control */
        DbwMaxPosLimitByRpm,          /* 37 TDbwMaxPosLimitByRpm */
        DbwMinPosLimitByRpm,          /* 38 TDbwMinPosLimitByRpm */
        DbwRpmLimit,                  /* 39 TDbwRpmLimit */

        /* Idle speed */
        IdleRpm,                      /* 40 TIdleRpmTable */

        /* Methanol correction */
        sMethanolInjCorr,             /* 41 TMethanolInjCorrTable */
        sMethanolAngleCorr,           /* 42 TMethanolAngleCorrTable */

        /* VVT */
        sVvt1Angle3d,                 /* 43 Inlet  phase 0..62deg table */
        sVvt2Angle3d,                 /* 44 Outlet phase 0..62deg table */

        /* OUTPUTS */
        OutputPwmTable3d,             /* 45 TOutputPwmProfile */

        /* AT control */
        AtShiftPoints3d,              /* 46 AT Control Shift Points */
        AtOilTConv,                   /* 47 AT Control Oil Temperature Conversion */
        AtLinePressureByLoad,         /* 48 AT Control Line Pressure by Load */
        AtLinePressureByTemp,         /* 49 AT Control Line Pressure Temperature Conversion */

        /* Rpm limiter extended */
        ProtectionRpmLimitPerGear,    /* 50 Rpm Limit Protection Table per Gear */
    }
}
