namespace Welletec.Polynom.Login.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class UiStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welletec.Polynom.Login.Resources.UiStrings", typeof(UiStrings).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to IP-address:.
        /// </summary>
        public static string Login_Address {
            get {
                return ResourceManager.GetString("Login_Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply.
        /// </summary>
        public static string Login_Apply {
            get {
                return ResourceManager.GetString("Login_Apply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authorization.
        /// </summary>
        public static string Login_Authorization {
            get {
                return ResourceManager.GetString("Login_Authorization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available roles:.
        /// </summary>
        public static string Login_AvailableRoles {
            get {
                return ResourceManager.GetString("Login_AvailableRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Back.
        /// </summary>
        public static string Login_Back {
            get {
                return ResourceManager.GetString("Login_Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Login_Cancel {
            get {
                return ResourceManager.GetString("Login_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change connection…
        /// </summary>
        public static string Login_ChangeSession {
            get {
                return ResourceManager.GetString("Login_ChangeSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Login_Close {
            get {
                return ResourceManager.GetString("Login_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect.
        /// </summary>
        public static string Login_Connect {
            get {
                return ResourceManager.GetString("Login_Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection name:.
        /// </summary>
        public static string Login_ConnectionName {
            get {
                return ResourceManager.GetString("Login_ConnectionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connections:.
        /// </summary>
        public static string Login_Connections {
            get {
                return ResourceManager.GetString("Login_Connections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create….
        /// </summary>
        public static string Login_Create {
            get {
                return ResourceManager.GetString("Login_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description:.
        /// </summary>
        public static string Login_Description {
            get {
                return ResourceManager.GetString("Login_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id:.
        /// </summary>
        public static string Login_Id {
            get {
                return ResourceManager.GetString("Login_Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Welletec.Polynom.Login.
        /// </summary>
        public static string Login_LogonWindowTitle {
            get {
                return ResourceManager.GetString("Login_LogonWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        public static string Login_Name {
            get {
                return ResourceManager.GetString("Login_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not specified.
        /// </summary>
        public static string Login_NotSpecified {
            get {
                return ResourceManager.GetString("Login_NotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port:.
        /// </summary>
        public static string Login_Port {
            get {
                return ResourceManager.GetString("Login_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remember me.
        /// </summary>
        public static string Login_RememberMe {
            get {
                return ResourceManager.GetString("Login_RememberMe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string Login_Remove {
            get {
                return ResourceManager.GetString("Login_Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role:.
        /// </summary>
        public static string Login_Role {
            get {
                return ResourceManager.GetString("Login_Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Login_Save {
            get {
                return ResourceManager.GetString("Login_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service configuration:.
        /// </summary>
        public static string Login_SelectServiceConnection {
            get {
                return ResourceManager.GetString("Login_SelectServiceConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server name:.
        /// </summary>
        public static string Login_ServerName {
            get {
                return ResourceManager.GetString("Login_ServerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servers:.
        /// </summary>
        public static string Login_Servers {
            get {
                return ResourceManager.GetString("Login_Servers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service configuration:.
        /// </summary>
        public static string Login_Service {
            get {
                return ResourceManager.GetString("Login_Service", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service name:.
        /// </summary>
        public static string Login_ServiceName {
            get {
                return ResourceManager.GetString("Login_ServiceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services:.
        /// </summary>
        public static string Login_Services {
            get {
                return ResourceManager.GetString("Login_Services", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the connection.
        /// </summary>
        public static string Login_SettingConnectionTitle {
            get {
                return ResourceManager.GetString("Login_SettingConnectionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service principal name (SPN):.
        /// </summary>
        public static string Login_Spn {
            get {
                return ResourceManager.GetString("Login_Spn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage:.
        /// </summary>
        public static string Login_Storage {
            get {
                return ResourceManager.GetString("Login_Storage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage name:.
        /// </summary>
        public static string Login_StorageName {
            get {
                return ResourceManager.GetString("Login_StorageName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storages:.
        /// </summary>
        public static string Login_Storages {
            get {
                return ResourceManager.GetString("Login_Storages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test connection.
        /// </summary>
        public static string Login_TestConnection {
            get {
                return ResourceManager.GetString("Login_TestConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used By:.
        /// </summary>
        public static string Login_UsedBy {
            get {
                return ResourceManager.GetString("Login_UsedBy", resourceCulture);
            }
        }
    }
}
