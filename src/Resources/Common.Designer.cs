namespace Resources {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Common {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        internal Common() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Common", typeof(Common).Assembly);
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
        
        public static string Balance {
            get {
                return ResourceManager.GetString("Balance", resourceCulture);
            }
        }
        
        public static string BindLoginId {
            get {
                return ResourceManager.GetString("BindLoginId", resourceCulture);
            }
        }
        
        public static string CanNotGetDeviceData {
            get {
                return ResourceManager.GetString("CanNotGetDeviceData", resourceCulture);
            }
        }
        
        public static string CanNotGetUserData {
            get {
                return ResourceManager.GetString("CanNotGetUserData", resourceCulture);
            }
        }
        
        public static string CardNo {
            get {
                return ResourceManager.GetString("CardNo", resourceCulture);
            }
        }
        
        public static string CardNoDoNotExist {
            get {
                return ResourceManager.GetString("CardNoDoNotExist", resourceCulture);
            }
        }
        
        public static string CardNoIsEmpty {
            get {
                return ResourceManager.GetString("CardNoIsEmpty", resourceCulture);
            }
        }
        
        public static string ColorCopyLimits {
            get {
                return ResourceManager.GetString("ColorCopyLimits", resourceCulture);
            }
        }
        
        public static string ColorPrintLimits {
            get {
                return ResourceManager.GetString("ColorPrintLimits", resourceCulture);
            }
        }
        
        public static string ContentNotFound {
            get {
                return ResourceManager.GetString("ContentNotFound", resourceCulture);
            }
        }
        
        public static string Copies {
            get {
                return ResourceManager.GetString("Copies", resourceCulture);
            }
        }
        
        public static string CurrentPage {
            get {
                return ResourceManager.GetString("CurrentPage", resourceCulture);
            }
        }
        
        public static string DoNotFindThePrintJob {
            get {
                return ResourceManager.GetString("DoNotFindThePrintJob", resourceCulture);
            }
        }
        
        public static string Duplex {
            get {
                return ResourceManager.GetString("Duplex", resourceCulture);
            }
        }
        
        public static string EcoPrint {
            get {
                return ResourceManager.GetString("EcoPrint", resourceCulture);
            }
        }
        
        public static string Enter_ICCardNo {
            get {
                return ResourceManager.GetString("Enter_ICCardNo", resourceCulture);
            }
        }
        
        public static string Enter_LoginId {
            get {
                return ResourceManager.GetString("Enter_LoginId", resourceCulture);
            }
        }
        
        public static string Enter_Password {
            get {
                return ResourceManager.GetString("Enter_Password", resourceCulture);
            }
        }
        
        public static string FaxLimits {
            get {
                return ResourceManager.GetString("FaxLimits", resourceCulture);
            }
        }
        
        public static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        public static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        public static string FirstPage {
            get {
                return ResourceManager.GetString("FirstPage", resourceCulture);
            }
        }
        
        public static string Full {
            get {
                return ResourceManager.GetString("Full", resourceCulture);
            }
        }
        
        public static string Functions {
            get {
                return ResourceManager.GetString("Functions", resourceCulture);
            }
        }
        
        public static string JobList {
            get {
                return ResourceManager.GetString("JobList", resourceCulture);
            }
        }
        
        public static string LastPage {
            get {
                return ResourceManager.GetString("LastPage", resourceCulture);
            }
        }
        
        public static string LisenceError {
            get {
                return ResourceManager.GetString("LisenceError", resourceCulture);
            }
        }
        
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        public static string Login_Account {
            get {
                return ResourceManager.GetString("Login_Account", resourceCulture);
            }
        }
        
        public static string Login_Card {
            get {
                return ResourceManager.GetString("Login_Card", resourceCulture);
            }
        }
        
        public static string Login_Direct {
            get {
                return ResourceManager.GetString("Login_Direct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap loginbutton {
            get {
                object obj = ResourceManager.GetObject("loginbutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LoginFail_IdOrPwdError {
            get {
                return ResourceManager.GetString("LoginFail_IdOrPwdError", resourceCulture);
            }
        }
        
        public static string LoginFail_NoACL {
            get {
                return ResourceManager.GetString("LoginFail_NoACL", resourceCulture);
            }
        }
        
        public static string LoginFail_PasswordError {
            get {
                return ResourceManager.GetString("LoginFail_PasswordError", resourceCulture);
            }
        }
        
        public static string LoginFail_UserDoNotExist {
            get {
                return ResourceManager.GetString("LoginFail_UserDoNotExist", resourceCulture);
            }
        }
        
        public static string LoginId {
            get {
                return ResourceManager.GetString("LoginId", resourceCulture);
            }
        }
        
        public static string LoginInfo {
            get {
                return ResourceManager.GetString("LoginInfo", resourceCulture);
            }
        }
        
        public static string MfpCanNotLoginByCard {
            get {
                return ResourceManager.GetString("MfpCanNotLoginByCard", resourceCulture);
            }
        }
        
        public static string MfpIsNotAuthorized {
            get {
                return ResourceManager.GetString("MfpIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string MfpIsNotRegistered {
            get {
                return ResourceManager.GetString("MfpIsNotRegistered", resourceCulture);
            }
        }
        
        public static string MonoCopyLimits {
            get {
                return ResourceManager.GetString("MonoCopyLimits", resourceCulture);
            }
        }
        
        public static string MonoPrintLimits {
            get {
                return ResourceManager.GetString("MonoPrintLimits", resourceCulture);
            }
        }
        
        public static string Msg_DoNotSupport {
            get {
                return ResourceManager.GetString("Msg_DoNotSupport", resourceCulture);
            }
        }
        
        public static string Msg_Error {
            get {
                return ResourceManager.GetString("Msg_Error", resourceCulture);
            }
        }
        
        public static string Msg_FatalError {
            get {
                return ResourceManager.GetString("Msg_FatalError", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string OperationSucceeded {
            get {
                return ResourceManager.GetString("OperationSucceeded", resourceCulture);
            }
        }
        
        public static string PageContentView_Message1 {
            get {
                return ResourceManager.GetString("PageContentView_Message1", resourceCulture);
            }
        }
        
        public static string PageDown {
            get {
                return ResourceManager.GetString("PageDown", resourceCulture);
            }
        }
        
        public static string Pages {
            get {
                return ResourceManager.GetString("Pages", resourceCulture);
            }
        }
        
        public static string PageUp {
            get {
                return ResourceManager.GetString("PageUp", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        public static string PrinterNotFound {
            get {
                return ResourceManager.GetString("PrinterNotFound", resourceCulture);
            }
        }
        
        public static string PrintError {
            get {
                return ResourceManager.GetString("PrintError", resourceCulture);
            }
        }
        
        public static string PrintlogNotFound {
            get {
                return ResourceManager.GetString("PrintlogNotFound", resourceCulture);
            }
        }
        
        public static string RegisterCard {
            get {
                return ResourceManager.GetString("RegisterCard", resourceCulture);
            }
        }
        
        public static string RegisterCardNoMsg {
            get {
                return ResourceManager.GetString("RegisterCardNoMsg", resourceCulture);
            }
        }
        
        public static string RegisterSucceeded {
            get {
                return ResourceManager.GetString("RegisterSucceeded", resourceCulture);
            }
        }
        
        public static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string ScanLimits {
            get {
                return ResourceManager.GetString("ScanLimits", resourceCulture);
            }
        }
        
        public static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        public static string ServerNotFound {
            get {
                return ResourceManager.GetString("ServerNotFound", resourceCulture);
            }
        }
        
        public static string SubmitTime {
            get {
                return ResourceManager.GetString("SubmitTime", resourceCulture);
            }
        }
        
        public static string SwipeCard {
            get {
                return ResourceManager.GetString("SwipeCard", resourceCulture);
            }
        }
        
        public static string SystemError {
            get {
                return ResourceManager.GetString("SystemError", resourceCulture);
            }
        }
        
        public static string TotalPage {
            get {
                return ResourceManager.GetString("TotalPage", resourceCulture);
            }
        }
        
        public static string Unlimited {
            get {
                return ResourceManager.GetString("Unlimited", resourceCulture);
            }
        }
        
        public static string WelcomeUser {
            get {
                return ResourceManager.GetString("WelcomeUser", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
