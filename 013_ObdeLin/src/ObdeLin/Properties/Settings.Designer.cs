namespace ObdeLin.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FAnalyzeClassPos {
            get {
                return ((global::System.Drawing.Point)(this["FAnalyzeClassPos"]));
            }
            set {
                this["FAnalyzeClassPos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FBrokenPoint {
            get {
                return ((global::System.Drawing.Point)(this["FBrokenPoint"]));
            }
            set {
                this["FBrokenPoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FDataCheckView {
            get {
                return ((global::System.Drawing.Point)(this["FDataCheckView"]));
            }
            set {
                this["FDataCheckView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FDrainWardSelect {
            get {
                return ((global::System.Drawing.Point)(this["FDrainWardSelect"]));
            }
            set {
                this["FDrainWardSelect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FDuctLineBottomDataPos {
            get {
                return ((global::System.Drawing.Point)(this["FDuctLineBottomDataPos"]));
            }
            set {
                this["FDuctLineBottomDataPos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FDuctLinePos {
            get {
                return ((global::System.Drawing.Point)(this["FDuctLinePos"]));
            }
            set {
                this["FDuctLinePos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FDuctWtrLvGraph {
            get {
                return ((global::System.Drawing.Point)(this["FDuctWtrLvGraph"]));
            }
            set {
                this["FDuctWtrLvGraph"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FDummyMesh {
            get {
                return ((global::System.Drawing.Point)(this["FDummyMesh"]));
            }
            set {
                this["FDummyMesh"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FHQCount {
            get {
                return ((global::System.Drawing.Point)(this["FHQCount"]));
            }
            set {
                this["FHQCount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FMHWaterLvGraph {
            get {
                return ((global::System.Drawing.Point)(this["FMHWaterLvGraph"]));
            }
            set {
                this["FMHWaterLvGraph"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FMainPos {
            get {
                return ((global::System.Drawing.Point)(this["FMainPos"]));
            }
            set {
                this["FMainPos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FMeshDrainWard {
            get {
                return ((global::System.Drawing.Point)(this["FMeshDrainWard"]));
            }
            set {
                this["FMeshDrainWard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FOpenFile {
            get {
                return ((global::System.Drawing.Point)(this["FOpenFile"]));
            }
            set {
                this["FOpenFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FPump {
            get {
                return ((global::System.Drawing.Point)(this["FPump"]));
            }
            set {
                this["FPump"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FPumpBase {
            get {
                return ((global::System.Drawing.Point)(this["FPumpBase"]));
            }
            set {
                this["FPumpBase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FRainFallGraph {
            get {
                return ((global::System.Drawing.Point)(this["FRainFallGraph"]));
            }
            set {
                this["FRainFallGraph"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FRainPos {
            get {
                return ((global::System.Drawing.Point)(this["FRainPos"]));
            }
            set {
                this["FRainPos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FRegReservoir {
            get {
                return ((global::System.Drawing.Point)(this["FRegReservoir"]));
            }
            set {
                this["FRegReservoir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FRiverChSec {
            get {
                return ((global::System.Drawing.Point)(this["FRiverChSec"]));
            }
            set {
                this["FRiverChSec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FRvSecChar {
            get {
                return ((global::System.Drawing.Point)(this["FRvSecChar"]));
            }
            set {
                this["FRvSecChar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FSaveFolderPos {
            get {
                return ((global::System.Drawing.Point)(this["FSaveFolderPos"]));
            }
            set {
                this["FSaveFolderPos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FSeaTidePos {
            get {
                return ((global::System.Drawing.Point)(this["FSeaTidePos"]));
            }
            set {
                this["FSeaTidePos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FSewerCalcParam {
            get {
                return ((global::System.Drawing.Point)(this["FSewerCalcParam"]));
            }
            set {
                this["FSewerCalcParam"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FSideFlow {
            get {
                return ((global::System.Drawing.Point)(this["FSideFlow"]));
            }
            set {
                this["FSideFlow"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FSluiceBase {
            get {
                return ((global::System.Drawing.Point)(this["FSluiceBase"]));
            }
            set {
                this["FSluiceBase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FWaterWay {
            get {
                return ((global::System.Drawing.Point)(this["FWaterWay"]));
            }
            set {
                this["FWaterWay"] = value;
            }
        }
    }
}
