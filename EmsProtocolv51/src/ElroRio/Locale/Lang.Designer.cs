namespace ElroRio.Locale {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Lang {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Lang() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElroRio.Locale.Lang", typeof(Lang).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ActivateLPGMode {
            get {
                return ResourceManager.GetString("ActivateLPGMode", resourceCulture);
            }
        }
        
        public static string ActiveLevel {
            get {
                return ResourceManager.GetString("ActiveLevel", resourceCulture);
            }
        }
        
        public static string Adaptation {
            get {
                return ResourceManager.GetString("Adaptation", resourceCulture);
            }
        }
        
        public static string AdaptationCleared {
            get {
                return ResourceManager.GetString("AdaptationCleared", resourceCulture);
            }
        }
        
        public static string AdvanceShort {
            get {
                return ResourceManager.GetString("AdvanceShort", resourceCulture);
            }
        }
        
        public static string AfrShort {
            get {
                return ResourceManager.GetString("AfrShort", resourceCulture);
            }
        }
        
        public static string AfterStartEnrichment {
            get {
                return ResourceManager.GetString("AfterStartEnrichment", resourceCulture);
            }
        }
        
        public static string AirFuelRatio {
            get {
                return ResourceManager.GetString("AirFuelRatio", resourceCulture);
            }
        }
        
        public static string ATOilTemp {
            get {
                return ResourceManager.GetString("ATOilTemp", resourceCulture);
            }
        }
        
        public static string AtOilTShort {
            get {
                return ResourceManager.GetString("AtOilTShort", resourceCulture);
            }
        }
        
        public static string BackPressure {
            get {
                return ResourceManager.GetString("BackPressure", resourceCulture);
            }
        }
        
        public static string BackPressureShort {
            get {
                return ResourceManager.GetString("BackPressureShort", resourceCulture);
            }
        }
        
        public static string BatteryVoltage {
            get {
                return ResourceManager.GetString("BatteryVoltage", resourceCulture);
            }
        }
        
        public static string Boost {
            get {
                return ResourceManager.GetString("Boost", resourceCulture);
            }
        }
        
        public static string BoostShort {
            get {
                return ResourceManager.GetString("BoostShort", resourceCulture);
            }
        }
        
        public static string Calibrations {
            get {
                return ResourceManager.GetString("Calibrations", resourceCulture);
            }
        }
        
        public static string CalibrationSavingFailed {
            get {
                return ResourceManager.GetString("CalibrationSavingFailed", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string ChangeLanguage {
            get {
                return ResourceManager.GetString("ChangeLanguage", resourceCulture);
            }
        }
        
        public static string ChooseAction {
            get {
                return ResourceManager.GetString("ChooseAction", resourceCulture);
            }
        }
        
        public static string ClearAdaptation {
            get {
                return ResourceManager.GetString("ClearAdaptation", resourceCulture);
            }
        }
        
        public static string ClearHistory {
            get {
                return ResourceManager.GetString("ClearHistory", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CLT {
            get {
                return ResourceManager.GetString("CLT", resourceCulture);
            }
        }
        
        public static string CltShort {
            get {
                return ResourceManager.GetString("CltShort", resourceCulture);
            }
        }
        
        public static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        public static string Connecting {
            get {
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }
        
        public static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }
        
        public static string CoolantTemp {
            get {
                return ResourceManager.GetString("CoolantTemp", resourceCulture);
            }
        }
        
        public static string CurrentFuelConsumption {
            get {
                return ResourceManager.GetString("CurrentFuelConsumption", resourceCulture);
            }
        }
        
        public static string CurrFuelConsShort {
            get {
                return ResourceManager.GetString("CurrFuelConsShort", resourceCulture);
            }
        }
        
        public static string DBWConfigurationError {
            get {
                return ResourceManager.GetString("DBWConfigurationError", resourceCulture);
            }
        }
        
        public static string DBWModuleConnectionFail {
            get {
                return ResourceManager.GetString("DBWModuleConnectionFail", resourceCulture);
            }
        }
        
        public static string DBWMotorOpenCircuit {
            get {
                return ResourceManager.GetString("DBWMotorOpenCircuit", resourceCulture);
            }
        }
        
        public static string DBWMotorOverload {
            get {
                return ResourceManager.GetString("DBWMotorOverload", resourceCulture);
            }
        }
        
        public static string DBWPedalPositionSensorsFail {
            get {
                return ResourceManager.GetString("DBWPedalPositionSensorsFail", resourceCulture);
            }
        }
        
        public static string DBWPedalPositionSensorsIntermittent {
            get {
                return ResourceManager.GetString("DBWPedalPositionSensorsIntermittent", resourceCulture);
            }
        }
        
        public static string DBWPositioningFail {
            get {
                return ResourceManager.GetString("DBWPositioningFail", resourceCulture);
            }
        }
        
        public static string DBWThrottlePlatePositionSensorFail {
            get {
                return ResourceManager.GetString("DBWThrottlePlatePositionSensorFail", resourceCulture);
            }
        }
        
        public static string DBWThrottlePlatePositionSensorIntermittent {
            get {
                return ResourceManager.GetString("DBWThrottlePlatePositionSensorIntermittent", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteAll {
            get {
                return ResourceManager.GetString("DeleteAll", resourceCulture);
            }
        }
        
        public static string DeleteAllFiles {
            get {
                return ResourceManager.GetString("DeleteAllFiles", resourceCulture);
            }
        }
        
        public static string DeleteThisFile {
            get {
                return ResourceManager.GetString("DeleteThisFile", resourceCulture);
            }
        }
        
        public static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        public static string Disconnected {
            get {
                return ResourceManager.GetString("Disconnected", resourceCulture);
            }
        }
        
        public static string ECUName {
            get {
                return ResourceManager.GetString("ECUName", resourceCulture);
            }
        }
        
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        public static string EngineDisplacement {
            get {
                return ResourceManager.GetString("EngineDisplacement", resourceCulture);
            }
        }
        
        public static string EngineStart {
            get {
                return ResourceManager.GetString("EngineStart", resourceCulture);
            }
        }
        
        public static string EnterECUName {
            get {
                return ResourceManager.GetString("EnterECUName", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorCodeCKP {
            get {
                return ResourceManager.GetString("ErrorCodeCKP", resourceCulture);
            }
        }
        
        public static string ErrorCodeCLT {
            get {
                return ResourceManager.GetString("ErrorCodeCLT", resourceCulture);
            }
        }
        
        public static string ErrorCodeCMP {
            get {
                return ResourceManager.GetString("ErrorCodeCMP", resourceCulture);
            }
        }
        
        public static string ErrorCodeDBW {
            get {
                return ResourceManager.GetString("ErrorCodeDBW", resourceCulture);
            }
        }
        
        public static string ErrorCodeEGR {
            get {
                return ResourceManager.GetString("ErrorCodeEGR", resourceCulture);
            }
        }
        
        public static string ErrorCodeFUELP {
            get {
                return ResourceManager.GetString("ErrorCodeFUELP", resourceCulture);
            }
        }
        
        public static string ErrorCodeFUELT {
            get {
                return ResourceManager.GetString("ErrorCodeFUELT", resourceCulture);
            }
        }
        
        public static string ErrorCodeIAT {
            get {
                return ResourceManager.GetString("ErrorCodeIAT", resourceCulture);
            }
        }
        
        public static string ErrorCodeLAMBDA {
            get {
                return ResourceManager.GetString("ErrorCodeLAMBDA", resourceCulture);
            }
        }
        
        public static string ErrorCodeMAP {
            get {
                return ResourceManager.GetString("ErrorCodeMAP", resourceCulture);
            }
        }
        
        public static string ErrorCodeOILP {
            get {
                return ResourceManager.GetString("ErrorCodeOILP", resourceCulture);
            }
        }
        
        public static string ErrorCodeOILT {
            get {
                return ResourceManager.GetString("ErrorCodeOILT", resourceCulture);
            }
        }
        
        public static string ErrorCodeTDC {
            get {
                return ResourceManager.GetString("ErrorCodeTDC", resourceCulture);
            }
        }
        
        public static string ErrorCodeVVT {
            get {
                return ResourceManager.GetString("ErrorCodeVVT", resourceCulture);
            }
        }
        
        public static string ErrorDescCKP {
            get {
                return ResourceManager.GetString("ErrorDescCKP", resourceCulture);
            }
        }
        
        public static string ErrorDescCLT {
            get {
                return ResourceManager.GetString("ErrorDescCLT", resourceCulture);
            }
        }
        
        public static string ErrorDescCMP {
            get {
                return ResourceManager.GetString("ErrorDescCMP", resourceCulture);
            }
        }
        
        public static string ErrorDescDBW {
            get {
                return ResourceManager.GetString("ErrorDescDBW", resourceCulture);
            }
        }
        
        public static string ErrorDescEGR {
            get {
                return ResourceManager.GetString("ErrorDescEGR", resourceCulture);
            }
        }
        
        public static string ErrorDescFUELP {
            get {
                return ResourceManager.GetString("ErrorDescFUELP", resourceCulture);
            }
        }
        
        public static string ErrorDescFUELT {
            get {
                return ResourceManager.GetString("ErrorDescFUELT", resourceCulture);
            }
        }
        
        public static string ErrorDescIAT {
            get {
                return ResourceManager.GetString("ErrorDescIAT", resourceCulture);
            }
        }
        
        public static string ErrorDescLAMBDA {
            get {
                return ResourceManager.GetString("ErrorDescLAMBDA", resourceCulture);
            }
        }
        
        public static string ErrorDescMAP {
            get {
                return ResourceManager.GetString("ErrorDescMAP", resourceCulture);
            }
        }
        
        public static string ErrorDescOILP {
            get {
                return ResourceManager.GetString("ErrorDescOILP", resourceCulture);
            }
        }
        
        public static string ErrorDescOILT {
            get {
                return ResourceManager.GetString("ErrorDescOILT", resourceCulture);
            }
        }
        
        public static string ErrorDescTDC {
            get {
                return ResourceManager.GetString("ErrorDescTDC", resourceCulture);
            }
        }
        
        public static string ErrorDescVVT {
            get {
                return ResourceManager.GetString("ErrorDescVVT", resourceCulture);
            }
        }
        
        public static string Errors {
            get {
                return ResourceManager.GetString("Errors", resourceCulture);
            }
        }
        
        public static string EthanolContent {
            get {
                return ResourceManager.GetString("EthanolContent", resourceCulture);
            }
        }
        
        public static string EthanolContentShort {
            get {
                return ResourceManager.GetString("EthanolContentShort", resourceCulture);
            }
        }
        
        public static string ExhaustGasTemp {
            get {
                return ResourceManager.GetString("ExhaustGasTemp", resourceCulture);
            }
        }
        
        public static string EXTInputFunction {
            get {
                return ResourceManager.GetString("EXTInputFunction", resourceCulture);
            }
        }
        
        public static string FastLambdaCorrection {
            get {
                return ResourceManager.GetString("FastLambdaCorrection", resourceCulture);
            }
        }
        
        public static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        public static string FlagCodeACSW {
            get {
                return ResourceManager.GetString("FlagCodeACSW", resourceCulture);
            }
        }
        
        public static string FlagCodeANTILAG {
            get {
                return ResourceManager.GetString("FlagCodeANTILAG", resourceCulture);
            }
        }
        
        public static string FlagCodeEXTSW {
            get {
                return ResourceManager.GetString("FlagCodeEXTSW", resourceCulture);
            }
        }
        
        public static string FlagCodeFULLSW {
            get {
                return ResourceManager.GetString("FlagCodeFULLSW", resourceCulture);
            }
        }
        
        public static string FlagCodeIDLESW {
            get {
                return ResourceManager.GetString("FlagCodeIDLESW", resourceCulture);
            }
        }
        
        public static string FlagCodeLAUNCH {
            get {
                return ResourceManager.GetString("FlagCodeLAUNCH", resourceCulture);
            }
        }
        
        public static string FlagCodeMETHANOL {
            get {
                return ResourceManager.GetString("FlagCodeMETHANOL", resourceCulture);
            }
        }
        
        public static string FlagCodeTCS {
            get {
                return ResourceManager.GetString("FlagCodeTCS", resourceCulture);
            }
        }
        
        public static string FPRType {
            get {
                return ResourceManager.GetString("FPRType", resourceCulture);
            }
        }
        
        public static string FPRType_Fixed {
            get {
                return ResourceManager.GetString("FPRType_Fixed", resourceCulture);
            }
        }
        
        public static string FPRType_Vacuum {
            get {
                return ResourceManager.GetString("FPRType_Vacuum", resourceCulture);
            }
        }
        
        public static string FuelAbsolutePressure {
            get {
                return ResourceManager.GetString("FuelAbsolutePressure", resourceCulture);
            }
        }
        
        public static string FuelAPShort {
            get {
                return ResourceManager.GetString("FuelAPShort", resourceCulture);
            }
        }
        
        public static string FuelCorrAtIdle {
            get {
                return ResourceManager.GetString("FuelCorrAtIdle", resourceCulture);
            }
        }
        
        public static string FuelCorrAtLoad {
            get {
                return ResourceManager.GetString("FuelCorrAtLoad", resourceCulture);
            }
        }
        
        public static string FuelDifferentialPressure {
            get {
                return ResourceManager.GetString("FuelDifferentialPressure", resourceCulture);
            }
        }
        
        public static string FuelDPShort {
            get {
                return ResourceManager.GetString("FuelDPShort", resourceCulture);
            }
        }
        
        public static string FuelLevel {
            get {
                return ResourceManager.GetString("FuelLevel", resourceCulture);
            }
        }
        
        public static string FuelLevelShort {
            get {
                return ResourceManager.GetString("FuelLevelShort", resourceCulture);
            }
        }
        
        public static string FuelPressure {
            get {
                return ResourceManager.GetString("FuelPressure", resourceCulture);
            }
        }
        
        public static string FuelPShort {
            get {
                return ResourceManager.GetString("FuelPShort", resourceCulture);
            }
        }
        
        public static string FuelTemp {
            get {
                return ResourceManager.GetString("FuelTemp", resourceCulture);
            }
        }
        
        public static string FuelTShort {
            get {
                return ResourceManager.GetString("FuelTShort", resourceCulture);
            }
        }
        
        public static string GaugeCentralParameter {
            get {
                return ResourceManager.GetString("GaugeCentralParameter", resourceCulture);
            }
        }
        
        public static string GaugeOrangeWarning {
            get {
                return ResourceManager.GetString("GaugeOrangeWarning", resourceCulture);
            }
        }
        
        public static string GaugeRedWarning {
            get {
                return ResourceManager.GetString("GaugeRedWarning", resourceCulture);
            }
        }
        
        public static string GaugeTachometerOrangeWarning {
            get {
                return ResourceManager.GetString("GaugeTachometerOrangeWarning", resourceCulture);
            }
        }
        
        public static string GaugeTachometerRedWarning {
            get {
                return ResourceManager.GetString("GaugeTachometerRedWarning", resourceCulture);
            }
        }
        
        public static string GaugeWarningHigh {
            get {
                return ResourceManager.GetString("GaugeWarningHigh", resourceCulture);
            }
        }
        
        public static string GaugeWarningLow {
            get {
                return ResourceManager.GetString("GaugeWarningLow", resourceCulture);
            }
        }
        
        public static string Gear {
            get {
                return ResourceManager.GetString("Gear", resourceCulture);
            }
        }
        
        public static string GearShort {
            get {
                return ResourceManager.GetString("GearShort", resourceCulture);
            }
        }
        
        public static string HardwareVersion {
            get {
                return ResourceManager.GetString("HardwareVersion", resourceCulture);
            }
        }
        
        public static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }
        
        public static string IAT {
            get {
                return ResourceManager.GetString("IAT", resourceCulture);
            }
        }
        
        public static string IatHeatingCompensation {
            get {
                return ResourceManager.GetString("IatHeatingCompensation", resourceCulture);
            }
        }
        
        public static string IatShort {
            get {
                return ResourceManager.GetString("IatShort", resourceCulture);
            }
        }
        
        public static string Idle {
            get {
                return ResourceManager.GetString("Idle", resourceCulture);
            }
        }
        
        public static string IdleAddAfterStartAtCold {
            get {
                return ResourceManager.GetString("IdleAddAfterStartAtCold", resourceCulture);
            }
        }
        
        public static string IdleAddAfterStartAtHot {
            get {
                return ResourceManager.GetString("IdleAddAfterStartAtHot", resourceCulture);
            }
        }
        
        public static string IdleAfterstartPosAddHotAir {
            get {
                return ResourceManager.GetString("IdleAfterstartPosAddHotAir", resourceCulture);
            }
        }
        
        public static string IdleCutoffDelay {
            get {
                return ResourceManager.GetString("IdleCutoffDelay", resourceCulture);
            }
        }
        
        public static string IdleEngineBrakingReduction {
            get {
                return ResourceManager.GetString("IdleEngineBrakingReduction", resourceCulture);
            }
        }
        
        public static string IdleManualPosition {
            get {
                return ResourceManager.GetString("IdleManualPosition", resourceCulture);
            }
        }
        
        public static string IdleMinPosAddHotAir {
            get {
                return ResourceManager.GetString("IdleMinPosAddHotAir", resourceCulture);
            }
        }
        
        public static string IdleMinPosAtCold {
            get {
                return ResourceManager.GetString("IdleMinPosAtCold", resourceCulture);
            }
        }
        
        public static string IdleMinPosAtHot {
            get {
                return ResourceManager.GetString("IdleMinPosAtHot", resourceCulture);
            }
        }
        
        public static string IdlePickupAddPos {
            get {
                return ResourceManager.GetString("IdlePickupAddPos", resourceCulture);
            }
        }
        
        public static string IdlePickupAddRpm {
            get {
                return ResourceManager.GetString("IdlePickupAddRpm", resourceCulture);
            }
        }
        
        public static string IdlePosition {
            get {
                return ResourceManager.GetString("IdlePosition", resourceCulture);
            }
        }
        
        public static string IdlePositionAddAtCold {
            get {
                return ResourceManager.GetString("IdlePositionAddAtCold", resourceCulture);
            }
        }
        
        public static string IdlePosShort {
            get {
                return ResourceManager.GetString("IdlePosShort", resourceCulture);
            }
        }
        
        public static string IdleValvePosition {
            get {
                return ResourceManager.GetString("IdleValvePosition", resourceCulture);
            }
        }
        
        public static string IgnitionAdvance {
            get {
                return ResourceManager.GetString("IgnitionAdvance", resourceCulture);
            }
        }
        
        public static string IgnitionControl {
            get {
                return ResourceManager.GetString("IgnitionControl", resourceCulture);
            }
        }
        
        public static string InjectionTime {
            get {
                return ResourceManager.GetString("InjectionTime", resourceCulture);
            }
        }
        
        public static string Injectors {
            get {
                return ResourceManager.GetString("Injectors", resourceCulture);
            }
        }
        
        public static string InjTimeShort {
            get {
                return ResourceManager.GetString("InjTimeShort", resourceCulture);
            }
        }
        
        public static string IntakeAirTemp {
            get {
                return ResourceManager.GetString("IntakeAirTemp", resourceCulture);
            }
        }
        
        public static string KnockLevel {
            get {
                return ResourceManager.GetString("KnockLevel", resourceCulture);
            }
        }
        
        public static string KnockRetard {
            get {
                return ResourceManager.GetString("KnockRetard", resourceCulture);
            }
        }
        
        public static string KnockRetardShort {
            get {
                return ResourceManager.GetString("KnockRetardShort", resourceCulture);
            }
        }
        
        public static string KnockVoltageSHort {
            get {
                return ResourceManager.GetString("KnockVoltageSHort", resourceCulture);
            }
        }
        
        public static string Lambda {
            get {
                return ResourceManager.GetString("Lambda", resourceCulture);
            }
        }
        
        public static string LambdaAdaptation {
            get {
                return ResourceManager.GetString("LambdaAdaptation", resourceCulture);
            }
        }
        
        public static string LambdaControl {
            get {
                return ResourceManager.GetString("LambdaControl", resourceCulture);
            }
        }
        
        public static string LambdaCorrFastShort {
            get {
                return ResourceManager.GetString("LambdaCorrFastShort", resourceCulture);
            }
        }
        
        public static string LambdaCorrSlowShort {
            get {
                return ResourceManager.GetString("LambdaCorrSlowShort", resourceCulture);
            }
        }
        
        public static string LambdaShort {
            get {
                return ResourceManager.GetString("LambdaShort", resourceCulture);
            }
        }
        
        public static string LambdaVoltage {
            get {
                return ResourceManager.GetString("LambdaVoltage", resourceCulture);
            }
        }
        
        public static string LambdaVoltShort {
            get {
                return ResourceManager.GetString("LambdaVoltShort", resourceCulture);
            }
        }
        
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string LocationPermissionRequiredText {
            get {
                return ResourceManager.GetString("LocationPermissionRequiredText", resourceCulture);
            }
        }
        
        public static string Logs {
            get {
                return ResourceManager.GetString("Logs", resourceCulture);
            }
        }
        
        public static string Main {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }
        
        public static string ManifoldAbsolutePressure {
            get {
                return ResourceManager.GetString("ManifoldAbsolutePressure", resourceCulture);
            }
        }
        
        public static string MapShort {
            get {
                return ResourceManager.GetString("MapShort", resourceCulture);
            }
        }
        
        public static string Mixture {
            get {
                return ResourceManager.GetString("Mixture", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string OilPressure {
            get {
                return ResourceManager.GetString("OilPressure", resourceCulture);
            }
        }
        
        public static string OilPShort {
            get {
                return ResourceManager.GetString("OilPShort", resourceCulture);
            }
        }
        
        public static string OilTemp {
            get {
                return ResourceManager.GetString("OilTemp", resourceCulture);
            }
        }
        
        public static string OilTShort {
            get {
                return ResourceManager.GetString("OilTShort", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string Parameter {
            get {
                return ResourceManager.GetString("Parameter", resourceCulture);
            }
        }
        
        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        public static string PedalPosition {
            get {
                return ResourceManager.GetString("PedalPosition", resourceCulture);
            }
        }
        
        public static string PedalShort {
            get {
                return ResourceManager.GetString("PedalShort", resourceCulture);
            }
        }
        
        public static string Preset {
            get {
                return ResourceManager.GetString("Preset", resourceCulture);
            }
        }
        
        public static string ProductionDate {
            get {
                return ResourceManager.GetString("ProductionDate", resourceCulture);
            }
        }
        
        public static string Pullup {
            get {
                return ResourceManager.GetString("Pullup", resourceCulture);
            }
        }
        
        public static string ReadFromTheECU {
            get {
                return ResourceManager.GetString("ReadFromTheECU", resourceCulture);
            }
        }
        
        public static string RPM {
            get {
                return ResourceManager.GetString("RPM", resourceCulture);
            }
        }
        
        public static string RPMLimit {
            get {
                return ResourceManager.GetString("RPMLimit", resourceCulture);
            }
        }
        
        public static string RpmShort {
            get {
                return ResourceManager.GetString("RpmShort", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string Saved {
            get {
                return ResourceManager.GetString("Saved", resourceCulture);
            }
        }
        
        public static string SaveFromECU {
            get {
                return ResourceManager.GetString("SaveFromECU", resourceCulture);
            }
        }
        
        public static string SaveLogFailed {
            get {
                return ResourceManager.GetString("SaveLogFailed", resourceCulture);
            }
        }
        
        public static string Searching {
            get {
                return ResourceManager.GetString("Searching", resourceCulture);
            }
        }
        
        public static string SelectBTDevice {
            get {
                return ResourceManager.GetString("SelectBTDevice", resourceCulture);
            }
        }
        
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        public static string SendSystemLog {
            get {
                return ResourceManager.GetString("SendSystemLog", resourceCulture);
            }
        }
        
        public static string SetECUName {
            get {
                return ResourceManager.GetString("SetECUName", resourceCulture);
            }
        }
        
        public static string ShowAdaptation {
            get {
                return ResourceManager.GetString("ShowAdaptation", resourceCulture);
            }
        }
        
        public static string ShowPeakValue {
            get {
                return ResourceManager.GetString("ShowPeakValue", resourceCulture);
            }
        }
        
        public static string SlowLambdaCorrection {
            get {
                return ResourceManager.GetString("SlowLambdaCorrection", resourceCulture);
            }
        }
        
        public static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        public static string SpeedShort {
            get {
                return ResourceManager.GetString("SpeedShort", resourceCulture);
            }
        }
        
        public static string StartColdEnrichment {
            get {
                return ResourceManager.GetString("StartColdEnrichment", resourceCulture);
            }
        }
        
        public static string StartFuelCorrAtHot {
            get {
                return ResourceManager.GetString("StartFuelCorrAtHot", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string TripDistance {
            get {
                return ResourceManager.GetString("TripDistance", resourceCulture);
            }
        }
        
        public static string TripDistShort {
            get {
                return ResourceManager.GetString("TripDistShort", resourceCulture);
            }
        }
        
        public static string TripFuelConsShort {
            get {
                return ResourceManager.GetString("TripFuelConsShort", resourceCulture);
            }
        }
        
        public static string TripFuelConsumption {
            get {
                return ResourceManager.GetString("TripFuelConsumption", resourceCulture);
            }
        }
        
        public static string TripFuelShort {
            get {
                return ResourceManager.GetString("TripFuelShort", resourceCulture);
            }
        }
        
        public static string TripFuelUsed {
            get {
                return ResourceManager.GetString("TripFuelUsed", resourceCulture);
            }
        }
        
        public static string TurnOffInjection {
            get {
                return ResourceManager.GetString("TurnOffInjection", resourceCulture);
            }
        }
        
        public static string UploadToTheECU {
            get {
                return ResourceManager.GetString("UploadToTheECU", resourceCulture);
            }
        }
        
        public static string UseEnglishCharactersOnly {
            get {
                return ResourceManager.GetString("UseEnglishCharactersOnly", resourceCulture);
            }
        }
        
        public static string VoltageShort {
            get {
                return ResourceManager.GetString("VoltageShort", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string WriteToTheECU {
            get {
                return ResourceManager.GetString("WriteToTheECU", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
