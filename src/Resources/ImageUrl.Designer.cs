namespace Resources {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ImageUrl {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        internal ImageUrl() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ImageUrl", typeof(ImageUrl).Assembly);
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
        
        public static string DirectLoginButtonUrl {
            get {
                return ResourceManager.GetString("DirectLoginButtonUrl", resourceCulture);
            }
        }
        
        public static string ExitButtonUrl {
            get {
                return ResourceManager.GetString("ExitButtonUrl", resourceCulture);
            }
        }
        
        public static string ICCardLoginButtonUrl {
            get {
                return ResourceManager.GetString("ICCardLoginButtonUrl", resourceCulture);
            }
        }
        
        public static string LoginButtonUrl {
            get {
                return ResourceManager.GetString("LoginButtonUrl", resourceCulture);
            }
        }
        
        public static string RefreshButtonUrl {
            get {
                return ResourceManager.GetString("RefreshButtonUrl", resourceCulture);
            }
        }
        
        public static string RegisterButtonUrl {
            get {
                return ResourceManager.GetString("RegisterButtonUrl", resourceCulture);
            }
        }
        
        public static string Screen3_1 {
            get {
                return ResourceManager.GetString("Screen3_1", resourceCulture);
            }
        }
        
        public static string Screen3_2 {
            get {
                return ResourceManager.GetString("Screen3_2", resourceCulture);
            }
        }
        
        public static string Screen3_3 {
            get {
                return ResourceManager.GetString("Screen3_3", resourceCulture);
            }
        }
        
        public static string Screen3_4 {
            get {
                return ResourceManager.GetString("Screen3_4", resourceCulture);
            }
        }
        
        public static string Screen3_5 {
            get {
                return ResourceManager.GetString("Screen3_5", resourceCulture);
            }
        }
        
        public static string Screen3_6 {
            get {
                return ResourceManager.GetString("Screen3_6", resourceCulture);
            }
        }
        
        public static string Screen3_7 {
            get {
                return ResourceManager.GetString("Screen3_7", resourceCulture);
            }
        }
        
        public static string Screen4_1 {
            get {
                return ResourceManager.GetString("Screen4_1", resourceCulture);
            }
        }
        
        public static string Screen4_2 {
            get {
                return ResourceManager.GetString("Screen4_2", resourceCulture);
            }
        }
        
        public static string Screen4_3 {
            get {
                return ResourceManager.GetString("Screen4_3", resourceCulture);
            }
        }
        
        public static string Screen4_4 {
            get {
                return ResourceManager.GetString("Screen4_4", resourceCulture);
            }
        }
        
        public static string Screen4_5 {
            get {
                return ResourceManager.GetString("Screen4_5", resourceCulture);
            }
        }
        
        public static string Screen4_6 {
            get {
                return ResourceManager.GetString("Screen4_6", resourceCulture);
            }
        }
        
        public static string Screen4_7 {
            get {
                return ResourceManager.GetString("Screen4_7", resourceCulture);
            }
        }
    }
}
