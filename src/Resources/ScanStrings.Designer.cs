namespace Resources {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ScanStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        internal ScanStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ScanStrings", typeof(ScanStrings).Assembly);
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
        
        public static string AUTO_STRING {
            get {
                return ResourceManager.GetString("AUTO_STRING", resourceCulture);
            }
        }
        
        public static string COLOR_SETTING_LABEL {
            get {
                return ResourceManager.GetString("COLOR_SETTING_LABEL", resourceCulture);
            }
        }
        
        public static string DPI_SETTING_LABEL {
            get {
                return ResourceManager.GetString("DPI_SETTING_LABEL", resourceCulture);
            }
        }
        
        public static string ERR_ACCESS_DENIED {
            get {
                return ResourceManager.GetString("ERR_ACCESS_DENIED", resourceCulture);
            }
        }
        
        public static string ERR_ADMIN_CONTACT {
            get {
                return ResourceManager.GetString("ERR_ADMIN_CONTACT", resourceCulture);
            }
        }
        
        public static string ERR_BTN_EXIT {
            get {
                return ResourceManager.GetString("ERR_BTN_EXIT", resourceCulture);
            }
        }
        
        public static string ERR_INVALID_ARGS {
            get {
                return ResourceManager.GetString("ERR_INVALID_ARGS", resourceCulture);
            }
        }
        
        public static string ERR_OCCURRED {
            get {
                return ResourceManager.GetString("ERR_OCCURRED", resourceCulture);
            }
        }
        
        public static string ERR_ORIGINAL_NOT_DETECTED {
            get {
                return ResourceManager.GetString("ERR_ORIGINAL_NOT_DETECTED", resourceCulture);
            }
        }
        
        public static string ERR_REBOOT {
            get {
                return ResourceManager.GetString("ERR_REBOOT", resourceCulture);
            }
        }
        
        public static string ERR_RETRY {
            get {
                return ResourceManager.GetString("ERR_RETRY", resourceCulture);
            }
        }
        
        public static string ERR_SCAN {
            get {
                return ResourceManager.GetString("ERR_SCAN", resourceCulture);
            }
        }
        
        public static string ERR_SCAN_UNSUPPORT_1 {
            get {
                return ResourceManager.GetString("ERR_SCAN_UNSUPPORT_1", resourceCulture);
            }
        }
        
        public static string ERR_SCAN_UNSUPPORT_2 {
            get {
                return ResourceManager.GetString("ERR_SCAN_UNSUPPORT_2", resourceCulture);
            }
        }
        
        public static string ERR_TITLE {
            get {
                return ResourceManager.GetString("ERR_TITLE", resourceCulture);
            }
        }
        
        public static string EXPOSURE_MODE {
            get {
                return ResourceManager.GetString("EXPOSURE_MODE", resourceCulture);
            }
        }
        
        public static string FILE_COMP_LABEL {
            get {
                return ResourceManager.GetString("FILE_COMP_LABEL", resourceCulture);
            }
        }
        
        public static string FILE_ENCRYPT_PDF_PASS_LABEL {
            get {
                return ResourceManager.GetString("FILE_ENCRYPT_PDF_PASS_LABEL", resourceCulture);
            }
        }
        
        public static string FILE_FORMAT_LABEL {
            get {
                return ResourceManager.GetString("FILE_FORMAT_LABEL", resourceCulture);
            }
        }
        
        public static string FILE_FORMAT_SETTING_LABEL {
            get {
                return ResourceManager.GetString("FILE_FORMAT_SETTING_LABEL", resourceCulture);
            }
        }
        
        public static string MAIN_BTN_COLOR {
            get {
                return ResourceManager.GetString("MAIN_BTN_COLOR", resourceCulture);
            }
        }
        
        public static string MAIN_BTN_EXPOSURE_MODE {
            get {
                return ResourceManager.GetString("MAIN_BTN_EXPOSURE_MODE", resourceCulture);
            }
        }
        
        public static string MAIN_BTN_FORMAT {
            get {
                return ResourceManager.GetString("MAIN_BTN_FORMAT", resourceCulture);
            }
        }
        
        public static string MAIN_BTN_ORIGINAL {
            get {
                return ResourceManager.GetString("MAIN_BTN_ORIGINAL", resourceCulture);
            }
        }
        
        public static string MAIN_BTN_PREVIEW {
            get {
                return ResourceManager.GetString("MAIN_BTN_PREVIEW", resourceCulture);
            }
        }
        
        public static string MAIN_BTN_RESOLUTION {
            get {
                return ResourceManager.GetString("MAIN_BTN_RESOLUTION", resourceCulture);
            }
        }
        
        public static string MAIN_BTN_SPECIAL {
            get {
                return ResourceManager.GetString("MAIN_BTN_SPECIAL", resourceCulture);
            }
        }
        
        public static string MANUAL_STRING {
            get {
                return ResourceManager.GetString("MANUAL_STRING", resourceCulture);
            }
        }
        
        public static string MOIRE_REDUCTION_LABEL {
            get {
                return ResourceManager.GetString("MOIRE_REDUCTION_LABEL", resourceCulture);
            }
        }
        
        public static string PREVIEW_LABEL {
            get {
                return ResourceManager.GetString("PREVIEW_LABEL", resourceCulture);
            }
        }
        
        public static string READ_STRING {
            get {
                return ResourceManager.GetString("READ_STRING", resourceCulture);
            }
        }
        
        public static string SEND_STRING {
            get {
                return ResourceManager.GetString("SEND_STRING", resourceCulture);
            }
        }
        
        public static string SPECIAL_MODE_SETTING_LABEL {
            get {
                return ResourceManager.GetString("SPECIAL_MODE_SETTING_LABEL", resourceCulture);
            }
        }
        
        public static string STATUS_CANCELED {
            get {
                return ResourceManager.GetString("STATUS_CANCELED", resourceCulture);
            }
        }
        
        public static string STATUS_FINISHED {
            get {
                return ResourceManager.GetString("STATUS_FINISHED", resourceCulture);
            }
        }
        
        public static string STATUS_READY {
            get {
                return ResourceManager.GetString("STATUS_READY", resourceCulture);
            }
        }
        
        public static string STATUS_STARTED {
            get {
                return ResourceManager.GetString("STATUS_STARTED", resourceCulture);
            }
        }
    }
}
