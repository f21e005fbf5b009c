namespace Resources {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PrintStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        internal PrintStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.PrintStrings", typeof(PrintStrings).Assembly);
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
        
        public static string COLLATE_GROUP {
            get {
                return ResourceManager.GetString("COLLATE_GROUP", resourceCulture);
            }
        }
        
        public static string COLLATE_SORT {
            get {
                return ResourceManager.GetString("COLLATE_SORT", resourceCulture);
            }
        }
        
        public static string COLOR_MODE_AUTO {
            get {
                return ResourceManager.GetString("COLOR_MODE_AUTO", resourceCulture);
            }
        }
        
        public static string COLOR_MODE_MONOCHROME {
            get {
                return ResourceManager.GetString("COLOR_MODE_MONOCHROME", resourceCulture);
            }
        }
        
        public static string DUPLEX_DIR_BOOK {
            get {
                return ResourceManager.GetString("DUPLEX_DIR_BOOK", resourceCulture);
            }
        }
        
        public static string DUPLEX_DIR_TABLET {
            get {
                return ResourceManager.GetString("DUPLEX_DIR_TABLET", resourceCulture);
            }
        }
        
        public static string DUPLEX_MODE_DUPLEX {
            get {
                return ResourceManager.GetString("DUPLEX_MODE_DUPLEX", resourceCulture);
            }
        }
        
        public static string DUPLEX_MODE_SIMPLEX {
            get {
                return ResourceManager.GetString("DUPLEX_MODE_SIMPLEX", resourceCulture);
            }
        }
        
        public static string FILE_FORMAT_AUTO {
            get {
                return ResourceManager.GetString("FILE_FORMAT_AUTO", resourceCulture);
            }
        }
        
        public static string FILE_FORMAT_PCL {
            get {
                return ResourceManager.GetString("FILE_FORMAT_PCL", resourceCulture);
            }
        }
        
        public static string FILE_FORMAT_PCLXL {
            get {
                return ResourceManager.GetString("FILE_FORMAT_PCLXL", resourceCulture);
            }
        }
        
        public static string FILE_FORMAT_POSTSCRIPT {
            get {
                return ResourceManager.GetString("FILE_FORMAT_POSTSCRIPT", resourceCulture);
            }
        }
        
        public static string FILING_MAIN {
            get {
                return ResourceManager.GetString("FILING_MAIN", resourceCulture);
            }
        }
        
        public static string FILING_QUICK {
            get {
                return ResourceManager.GetString("FILING_QUICK", resourceCulture);
            }
        }
        
        public static string METHOD_GET {
            get {
                return ResourceManager.GetString("METHOD_GET", resourceCulture);
            }
        }
        
        public static string ORIENTATION_LANDSCAPE {
            get {
                return ResourceManager.GetString("ORIENTATION_LANDSCAPE", resourceCulture);
            }
        }
        
        public static string ORIENTATION_PORTRAIT {
            get {
                return ResourceManager.GetString("ORIENTATION_PORTRAIT", resourceCulture);
            }
        }
        
        public static string OUTPUT_TRAY_AUTO {
            get {
                return ResourceManager.GetString("OUTPUT_TRAY_AUTO", resourceCulture);
            }
        }
        
        public static string OUTPUT_TRAY_OUTTRAY1 {
            get {
                return ResourceManager.GetString("OUTPUT_TRAY_OUTTRAY1", resourceCulture);
            }
        }
        
        public static string OUTPUT_TRAY_OUTTRAY2 {
            get {
                return ResourceManager.GetString("OUTPUT_TRAY_OUTTRAY2", resourceCulture);
            }
        }
        
        public static string OUTPUT_TRAY_OUTTRAY3 {
            get {
                return ResourceManager.GetString("OUTPUT_TRAY_OUTTRAY3", resourceCulture);
            }
        }
        
        public static string OUTPUT_TRAY_OUTTRAY4 {
            get {
                return ResourceManager.GetString("OUTPUT_TRAY_OUTTRAY4", resourceCulture);
            }
        }
        
        public static string OUTPUT_TRAY_OUTTRAY5 {
            get {
                return ResourceManager.GetString("OUTPUT_TRAY_OUTTRAY5", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_16K {
            get {
                return ResourceManager.GetString("PAPERSIZE_16K", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_8_1_2X13_1_2 {
            get {
                return ResourceManager.GetString("PAPERSIZE_8_1_2X13_1_2", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_8_1_2X13_2_5 {
            get {
                return ResourceManager.GetString("PAPERSIZE_8_1_2X13_2_5", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_8K {
            get {
                return ResourceManager.GetString("PAPERSIZE_8K", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_A3 {
            get {
                return ResourceManager.GetString("PAPERSIZE_A3", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_A4 {
            get {
                return ResourceManager.GetString("PAPERSIZE_A4", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_A5 {
            get {
                return ResourceManager.GetString("PAPERSIZE_A5", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_AUTO {
            get {
                return ResourceManager.GetString("PAPERSIZE_AUTO", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_B4 {
            get {
                return ResourceManager.GetString("PAPERSIZE_B4", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_B5 {
            get {
                return ResourceManager.GetString("PAPERSIZE_B5", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_EXECUTIVE {
            get {
                return ResourceManager.GetString("PAPERSIZE_EXECUTIVE", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_FOOLSCAP {
            get {
                return ResourceManager.GetString("PAPERSIZE_FOOLSCAP", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_INVOICE {
            get {
                return ResourceManager.GetString("PAPERSIZE_INVOICE", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_JAPANESE_POSTCARD_A6 {
            get {
                return ResourceManager.GetString("PAPERSIZE_JAPANESE_POSTCARD_A6", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_LEDGER {
            get {
                return ResourceManager.GetString("PAPERSIZE_LEDGER", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_LEGAL {
            get {
                return ResourceManager.GetString("PAPERSIZE_LEGAL", resourceCulture);
            }
        }
        
        public static string PAPERSIZE_LETTER {
            get {
                return ResourceManager.GetString("PAPERSIZE_LETTER", resourceCulture);
            }
        }
        
        public static string PRINT_BTN_BACK {
            get {
                return ResourceManager.GetString("PRINT_BTN_BACK", resourceCulture);
            }
        }
        
        public static string PRINT_BTN_CANCEL {
            get {
                return ResourceManager.GetString("PRINT_BTN_CANCEL", resourceCulture);
            }
        }
        
        public static string PRINT_BTN_DOWN {
            get {
                return ResourceManager.GetString("PRINT_BTN_DOWN", resourceCulture);
            }
        }
        
        public static string PRINT_BTN_STRING {
            get {
                return ResourceManager.GetString("PRINT_BTN_STRING", resourceCulture);
            }
        }
        
        public static string PRINT_BTN_UP {
            get {
                return ResourceManager.GetString("PRINT_BTN_UP", resourceCulture);
            }
        }
        
        public static string PRINT_DUPLEX_DIR {
            get {
                return ResourceManager.GetString("PRINT_DUPLEX_DIR", resourceCulture);
            }
        }
        
        public static string PRINT_ERR_ACCESS_DENIED {
            get {
                return ResourceManager.GetString("PRINT_ERR_ACCESS_DENIED", resourceCulture);
            }
        }
        
        public static string PRINT_ERR_ADMIN_CONTACT {
            get {
                return ResourceManager.GetString("PRINT_ERR_ADMIN_CONTACT", resourceCulture);
            }
        }
        
        public static string PRINT_ERR_INVALID_ARGS {
            get {
                return ResourceManager.GetString("PRINT_ERR_INVALID_ARGS", resourceCulture);
            }
        }
        
        public static string PRINT_ERR_OCCURRED {
            get {
                return ResourceManager.GetString("PRINT_ERR_OCCURRED", resourceCulture);
            }
        }
        
        public static string PRINT_ERR_PASSWORD {
            get {
                return ResourceManager.GetString("PRINT_ERR_PASSWORD", resourceCulture);
            }
        }
        
        public static string PRINT_ERR_PRINT {
            get {
                return ResourceManager.GetString("PRINT_ERR_PRINT", resourceCulture);
            }
        }
        
        public static string PRINT_ERR_REBOOT {
            get {
                return ResourceManager.GetString("PRINT_ERR_REBOOT", resourceCulture);
            }
        }
        
        public static string PRINT_ERR_RETRY {
            get {
                return ResourceManager.GetString("PRINT_ERR_RETRY", resourceCulture);
            }
        }
        
        public static string PRINT_ERROR {
            get {
                return ResourceManager.GetString("PRINT_ERROR", resourceCulture);
            }
        }
        
        public static string PRINT_FILING {
            get {
                return ResourceManager.GetString("PRINT_FILING", resourceCulture);
            }
        }
        
        public static string PRINT_MAIN_GUIDE {
            get {
                return ResourceManager.GetString("PRINT_MAIN_GUIDE", resourceCulture);
            }
        }
        
        public static string PRINT_MAIN_GUIDE_ERR {
            get {
                return ResourceManager.GetString("PRINT_MAIN_GUIDE_ERR", resourceCulture);
            }
        }
        
        public static string PRINT_MAIN_TITLE {
            get {
                return ResourceManager.GetString("PRINT_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string PRINT_NUP_1UP {
            get {
                return ResourceManager.GetString("PRINT_NUP_1UP", resourceCulture);
            }
        }
        
        public static string PRINT_NUP_2UP {
            get {
                return ResourceManager.GetString("PRINT_NUP_2UP", resourceCulture);
            }
        }
        
        public static string PRINT_NUP_4UP {
            get {
                return ResourceManager.GetString("PRINT_NUP_4UP", resourceCulture);
            }
        }
        
        public static string PRINT_NUP_8UP {
            get {
                return ResourceManager.GetString("PRINT_NUP_8UP", resourceCulture);
            }
        }
        
        public static string PRINT_NUP_LAYOUT_STRING {
            get {
                return ResourceManager.GetString("PRINT_NUP_LAYOUT_STRING", resourceCulture);
            }
        }
        
        public static string PRINT_NUP_TITLE {
            get {
                return ResourceManager.GetString("PRINT_NUP_TITLE", resourceCulture);
            }
        }
        
        public static string PRINT_PAPER_TITLE {
            get {
                return ResourceManager.GetString("PRINT_PAPER_TITLE", resourceCulture);
            }
        }
        
        public static string PRINT_PROCESSING_TITLE {
            get {
                return ResourceManager.GetString("PRINT_PROCESSING_TITLE", resourceCulture);
            }
        }
        
        public static string PRINT_SETTING_COLOR {
            get {
                return ResourceManager.GetString("PRINT_SETTING_COLOR", resourceCulture);
            }
        }
        
        public static string PRINT_SETTING_COPY {
            get {
                return ResourceManager.GetString("PRINT_SETTING_COPY", resourceCulture);
            }
        }
        
        public static string PRINT_SETTING_DUPLEX_DIR {
            get {
                return ResourceManager.GetString("PRINT_SETTING_DUPLEX_DIR", resourceCulture);
            }
        }
        
        public static string PRINT_SETTING_FILING {
            get {
                return ResourceManager.GetString("PRINT_SETTING_FILING", resourceCulture);
            }
        }
        
        public static string PRINT_SETTING_NUP {
            get {
                return ResourceManager.GetString("PRINT_SETTING_NUP", resourceCulture);
            }
        }
        
        public static string PRINT_SETTING_PAPER {
            get {
                return ResourceManager.GetString("PRINT_SETTING_PAPER", resourceCulture);
            }
        }
        
        public static string PRINT_SETTING_PROCESSING {
            get {
                return ResourceManager.GetString("PRINT_SETTING_PROCESSING", resourceCulture);
            }
        }
        
        public static string PRINT_STATUS {
            get {
                return ResourceManager.GetString("PRINT_STATUS", resourceCulture);
            }
        }
        
        public static string PRINT_STATUS_CANCELED {
            get {
                return ResourceManager.GetString("PRINT_STATUS_CANCELED", resourceCulture);
            }
        }
        
        public static string PRINT_STATUS_QUEUED {
            get {
                return ResourceManager.GetString("PRINT_STATUS_QUEUED", resourceCulture);
            }
        }
        
        public static string PRINT_STATUS_READY {
            get {
                return ResourceManager.GetString("PRINT_STATUS_READY", resourceCulture);
            }
        }
        
        public static string PRINT_STATUS_STARTED {
            get {
                return ResourceManager.GetString("PRINT_STATUS_STARTED", resourceCulture);
            }
        }
        
        public static string PRINT_STRING_AUTO {
            get {
                return ResourceManager.GetString("PRINT_STRING_AUTO", resourceCulture);
            }
        }
        
        public static string PRINT_STRING_FILING {
            get {
                return ResourceManager.GetString("PRINT_STRING_FILING", resourceCulture);
            }
        }
        
        public static string PRINT_STRING_MANUAL {
            get {
                return ResourceManager.GetString("PRINT_STRING_MANUAL", resourceCulture);
            }
        }
        
        public static string PRINT_STRING_PASSWD {
            get {
                return ResourceManager.GetString("PRINT_STRING_PASSWD", resourceCulture);
            }
        }
        
        public static string PRINT_STRING_RETENTION {
            get {
                return ResourceManager.GetString("PRINT_STRING_RETENTION", resourceCulture);
            }
        }
        
        public static string PUNCH_PUNCH {
            get {
                return ResourceManager.GetString("PUNCH_PUNCH", resourceCulture);
            }
        }
        
        public static string PUNCH_PUNCH_NONE {
            get {
                return ResourceManager.GetString("PUNCH_PUNCH_NONE", resourceCulture);
            }
        }
        
        public static string RETENTION_HOLD {
            get {
                return ResourceManager.GetString("RETENTION_HOLD", resourceCulture);
            }
        }
        
        public static string RETENTION_HOLD_AFTER_PRINT {
            get {
                return ResourceManager.GetString("RETENTION_HOLD_AFTER_PRINT", resourceCulture);
            }
        }
        
        public static string RETENTION_NONE {
            get {
                return ResourceManager.GetString("RETENTION_NONE", resourceCulture);
            }
        }
        
        public static string RETENTION_PROOF {
            get {
                return ResourceManager.GetString("RETENTION_PROOF", resourceCulture);
            }
        }
        
        public static string STAPLE_STAPLE {
            get {
                return ResourceManager.GetString("STAPLE_STAPLE", resourceCulture);
            }
        }
        
        public static string STAPLE_STAPLE_NONE {
            get {
                return ResourceManager.GetString("STAPLE_STAPLE_NONE", resourceCulture);
            }
        }
    }
}
