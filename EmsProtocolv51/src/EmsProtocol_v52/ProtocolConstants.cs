/*
 * Holds fixed numbers and label lists as compile-time constants in one class with no state or
 * methods. The string lists are comma-separated labels, some single-quoted, and several carry a
 * heading before a '#'. Each NAME_ and DESC_ pair holds the same number of items, so names and
 * labels stay paired one for one. Several values here match the table layout in InventTables:
 * TABLES_BLOCK_SIZE equals its BlockSize, and GEARS_COUNT equals the SizeX of the per-gear tables.
 */
namespace EmsProtocol_v52
{
    /// <summary>
    /// The class has no access modifier, so it is internal and only code in the same assembly can
    /// use these constants.
    /// </summary>
    class ProtocolConstants
    {
        public const int PROTOCOL_VERSION = 82;

        /// <summary>
        /// Six codes, and DESC_TFwType below holds six labels in the same order. Keep the two lists
        /// the same length when one of them changes.
        /// </summary>
        public const string TFwType = "a,b,c,d,n,i";
        public const string DESC_TFwType = "'Distributor vane','Audi trigger','Missed tooth','Extra tooth','Nissan CAS','BT module init'";

        public const int UOZ_MAIN_TABLE_ADDITIVE = -40;
        public const int BUTTON_COUNT = 8;
        /// <summary>
        /// 6, the same as SizeX of the per-gear tables and SizeY of AtShiftPoints3d in
        /// InventTables.
        /// </summary>
        public const int GEARS_COUNT = 6;
        public const int TRIG_INVALID_ANGLE = 255;
        public const int LAMBDA_CORR_MAX = 40;

        public const string DESC_TRunlevel = "'','Stop','Start','Idle','Run'";
        public const string DESC_TMainCalcMode = "'MAP','TPS','Airflow sensor','MAP+TPS'";
        /// <summary>
        /// 22 labels, counted from 0. Position 20 is empty, and removing it would move 'Roll
        /// launch' from 21 to 20.
        /// </summary>
        public const string DESC_TInputFunc = "'Off','Table switch','Autostart','AC On','TCS','Display','Launch-control','Angle retard','TPS idle switch','Clutch','AntiLag on','AT on','Marker','Methanol','AT selector R','AT selector D','AT selector 3','AT selector 2','AT selector 1','AT sport mode','','Roll launch'";
        public const string DESC_TPwmOutputModeSingle = "'Off','Idle valve','Wastegate','Table 3D','VVT1','VVT2','VVT1b','VVT2b','Absorber','Manual','P1','P2','P3','P4','P1 x P2','P3 x P4','Max(P1 P2)','Max(P3 P4)','AT Line Pressure','Speed','Tacho'";
        /// <summary>
        /// This list has the same 21 positions as the single-output list. The last two, 'Speed' and
        /// 'Tacho' there, hold only spaces here.
        /// </summary>
        public const string DESC_TPwmOutputModeDouble = "'Off','Idle valve','Wastegate','Table 3D','VVT1','VVT2','VVT1b','VVT2b','Absorber','Manual','P1','P2','P3','P4','P1 x P2','P3 x P4','Max(P1 P2)','Max(P3 P4)','AT Line Pressure','     ','   '";
        public const string DESC_TGasSystemState = "'','Petrol','No gas','Waiting','Gas rail filling','Gas'";
        /// <summary>
        /// Text before the '#' is a heading. The 8 names after it match the 8 labels in
        /// DESC_TFlagMajor one for one.
        /// </summary>
        public const string NAME_TFlagMajor = "FlagMajor#Dpkv,Df,Dbw,Map,Dno,Clt,OilP,FuelP";
        public const string DESC_TFlagMajor = "Critical faults#CKP,Phase,DBW,MAP,DNO,CLT,'OilP','FuelP'";
        public const string NAME_TFlagMinor = "FlagMinor#Lambda,Iat,FuelT,OilT,VVT,EGR";
        /// <summary>
        /// The sixth label is empty, so EGR has no shown text but the count stays at 6, the same as
        /// NAME_TFlagMinor.
        /// </summary>
        public const string DESC_TFlagMinor = "Other faults#'Lambda','IAT','Fuel T','Oil T','VVT',''";
        public const string NAME_TFlagNotify = "FlagNotify#TableSwitch,MinInjTimeLimit,Marker,AfterstartEnrich,Phase,WritePending,Methanol,IdleCutoff";
        public const string DESC_TFlagNotify  = "Flags#'Table Switch','Min Inj Time Limit','Marker','Afterstart Enrich','Phase','Write Pending','Methanol','Idle Cutoff'";
        /// <summary>
        /// Three names, matching the three labels in DESC_TFlagNotify2.
        /// </summary>
        public const string NAME_TFlagNotify2 = "FlagNotify#Launch,FlatShift,AntiLag";
        public const string DESC_TFlagNotify2 = "Flags#'Launch','Flat Shift','AntiLag'";
        public const string NAME_TFlagProtection = "Protection#Rpm,Map,Afr,InjDuty,Clt,Egt,OilT";
        public const string DESC_TFlagProtection = "Protection#'RPM','MAP','AFR','Inj Duty','CLT','EGT','Oil T'";
        public const string DESC_TATSelector = "AT Selector#N,R,D,3,2,1,S,M";
        public const string NAME_TATState = "AT State#PartLock,FullLock,Shifting,Retard";
        public const string DESC_TATState = "AT State#'Partial Lockup','Lockup','Shifting','Retard'";
        /// <summary>
        /// Three literals joined with + are still a compile-time constant. Each piece except the
        /// last ends with a comma, so the joined list has no missing separator: 10 + 10 + 5 = 25
        /// labels.
        /// </summary>
        public const string DESC_EcuCommonValues = "'Off','RPM','TPS %','Speed km/h','Pressure kPa','CLT','IAT','EGT','Oil T','Airflow'," +
                                                  "'AN1 mV','AN2 mV','AN3 mV','AN4 mV','AN5 mV','AN6 mV','AN7 mV','AN8 mV','AN9 mV','AN10 mV'," +
                                                  "'Voltage mV','Fuel level','Fuel P','Fuel T','Back pressure'";
        /// <summary>
        /// 12 items, the same count as OUTPUTS_COUNT below and as DESC_TOutputState.
        /// </summary>
        public const string NAME_TOutputState = "Outputs#A,B,C,D,L1,L2,H1,H2,X1,X2,X3,X4";
        public const string DESC_TOutputState = "Outputs#A,B,C,D,L1,L2,H1,H2,X1,X2,X3,X4";
        public const int TOutputModeStartCount = 128;
        /// <summary>
        /// 16 + 5 = 21 labels, joined the same way, with a trailing comma after 'Shift light'.
        /// </summary>
        public const string DESC_TOutputMode = "'Fuel pump','Methanol kPa','Knock','AC','Fan','Main relay','Starter lock','Autostart','Check Engine','Gas valve','Gas/petrol lamp','Injector rail 1','Injector rail 2(gas)','TCS','Button','Shift light'," +
                                               "'AT S1','AT S2','AT S3','AT S4','AT Converter Lock'";
        public const string DESC_TOutputLogic = "'Off','AND','OR','XOR','Idle correction'";
        public const int TDispValueIdIdx = 64;
        public const int TDispValueIdExtIdx = 128;
        public const string DESC_TDispValueId = "'Trip fuel cons L','Current fuel cons L/100km','Trip km','Fuel cons L','Lambda','Lambda corr','Voltage V','Boost bar'";
        public const string DESC_TDispValueIdEx = "'Bargraph: fuel cons up to 25L','Bargraph: fuel cons up to 40L','Bargraph: boost up to 2 bar','Bargraph: boost up to 3 bar'";
        public const string DESC_TTriggerFunctionList = "'Off','VVT1 angle','VVT2 angle','VVT1b angle','VVT2b angle','Speed sensor 1a','Speed sensor 1b','Speed sensor 2a','Speed sensor 2b'";
        /// <summary>
        /// The same list as above with 'Flex Fuel Sensor' added as a tenth entry, at position 9.
        /// </summary>
        public const string DESC_TTriggerFunctionListFlexFuel = "'Off','VVT1 angle','VVT2 angle','VVT1b angle','VVT2b angle','Speed sensor 1a','Speed sensor 1b','Speed sensor 2a','Speed sensor 2b','Flex Fuel Sensor'";
        /// <summary>
        /// 20 labels. Some have a space after the comma, and position 16 is empty.
        /// </summary>
        public const string DESC_TAnalogFunctionList = "'Off','AC pressure','2nd pedal position sensor','Back pressure', 'Fuel T','Table switch','Autostart','External MAP', 'Oil T','CLT','IAT','Airflow', 'Oil pressure','Boost limiter','AT Temperature','Fuel level','', 'Fuel Pressure 1', 'Fuel Pressure 2', 'Lambda sensor 2'";
        public const int MAX_OUTPUT_SETTINGS_COUNT = 6;
        public const string DESC_TRailSwitchMode = "'Off','Gas/petrol auto switch','By outputs rail1/rail2','With tables'";
        public const int PROG_PWM_OPTIONS_COUNT = 4;

        public const int  OUTPUT_NAME_LEN           = 8;
        public const int  OUTPUTS_COUNT             = 12;  //Количество выходов
        /// <summary>
        /// The same value, 64, as BlockSize in InventTables. Change both together.
        /// </summary>
        public const int  TABLES_BLOCK_SIZE         = 64;  //sizeof(VE3d1)/16     unsigned char sizeX, sizeY;   short int scaleX[12], scaleY[16];   unsigned char data[16][16];
        public const int  PARAM_STRUCT_MAX_SIZE     = 96;  //sizeof(TInvent24)

        /// <summary>
        /// These are kept as strings, not numbers, so code that needs them in arithmetic must parse
        /// them first.
        /// </summary>
        public const string INFO_INJ_TIME_STEP = "0.004";
        public const string INFO_ANGLE_STEP    = "0.25";

        /*!begin enum*/      // автогенерация перечислений кода и имён
           public const int CORR_TYPE_ANGLE = 0;
           public const int CORR_TYPE_INJ = 1;
        /*!end enum*/        // конец автогенерации

        public const int ADAPT_MAP_ROW_COL_SIZE     = 8;
        /// <summary>
        /// 8 × 8 = 64.
        /// </summary>
        public const int ADAPT_MAP_SIZE             = (ADAPT_MAP_ROW_COL_SIZE*ADAPT_MAP_ROW_COL_SIZE);

        public const int LOCK_PASSWD_LEN = 16;
        public const int ECU_NAME_LEN    = 16;

        public const int SLOW_PACKET_SIZE = 11;
        public const int SLOW_PACKETS_COUNT  = 4;
        public const int VERY_SLOW_PACKETS_COUNT = 5;
    }
}
