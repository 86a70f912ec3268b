namespace ElviTec.Core.ResourceFiles {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class ErrorMessages {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMessages() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElviTec.Core.ResourceFiles.ErrorMessages", typeof(ErrorMessages).Assembly);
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

        public static string AddCodeQuestion {
            get {
                return ResourceManager.GetString("AddCodeQuestion", resourceCulture);
            }
        }

        public static string CodeDoesNotExist {
            get {
                return ResourceManager.GetString("CodeDoesNotExist", resourceCulture);
            }
        }

        public static string CodeNotActive {
            get {
                return ResourceManager.GetString("CodeNotActive", resourceCulture);
            }
        }

        public static string DuplicateKeyError {
            get {
                return ResourceManager.GetString("DuplicateKeyError", resourceCulture);
            }
        }

        public static string ErrorTitle {
            get {
                return ResourceManager.GetString("ErrorTitle", resourceCulture);
            }
        }

        public static string InvalidDate {
            get {
                return ResourceManager.GetString("InvalidDate", resourceCulture);
            }
        }

        public static string InvalidKey {
            get {
                return ResourceManager.GetString("InvalidKey", resourceCulture);
            }
        }

        public static string InvalidNumber {
            get {
                return ResourceManager.GetString("InvalidNumber", resourceCulture);
            }
        }

        public static string TimeError {
            get {
                return ResourceManager.GetString("TimeError", resourceCulture);
            }
        }

        public static string ValidDateRange {
            get {
                return ResourceManager.GetString("ValidDateRange", resourceCulture);
            }
        }

        public static string ValidRange {
            get {
                return ResourceManager.GetString("ValidRange", resourceCulture);
            }
        }
    }
}
