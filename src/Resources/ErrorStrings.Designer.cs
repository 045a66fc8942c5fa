namespace Welletec.Polynom.Login.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ErrorStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welletec.Polynom.Login.Resources.ErrorStrings", typeof(ErrorStrings).Assembly);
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
        ///   Looks up a localized string similar to IP-address value is wrong. Value should contain 4 numeric values separated by periods..
        /// </summary>
        public static string Login_AddressValue {
            get {
                return ResourceManager.GetString("Login_AddressValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service configuration is not chosen..
        /// </summary>
        public static string Login_AddServiceConfiguration {
            get {
                return ResourceManager.GetString("Login_AddServiceConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connections list is empty!.
        /// </summary>
        public static string Login_ConnectionListIsEmpty {
            get {
                return ResourceManager.GetString("Login_ConnectionListIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection name is not specified..
        /// </summary>
        public static string Login_ConnectionNameEmpty {
            get {
                return ResourceManager.GetString("Login_ConnectionNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected connection is missing in connections list!.
        /// </summary>
        public static string Login_ConnectionNotFound {
            get {
                return ResourceManager.GetString("Login_ConnectionNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get session. Press continue to choose another connection.
        /// </summary>
        public static string Login_FailedToGetSession {
            get {
                return ResourceManager.GetString("Login_FailedToGetSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password is not specified..
        /// </summary>
        public static string Login_PasswordIsEmpty {
            get {
                return ResourceManager.GetString("Login_PasswordIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port value is wrong. Value should be in the range 1-65535.
        /// </summary>
        public static string Login_PortValue {
            get {
                return ResourceManager.GetString("Login_PortValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected service configuration is missing in configurations list!.
        /// </summary>
        public static string Login_RemoveServiceConfiguration {
            get {
                return ResourceManager.GetString("Login_RemoveServiceConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected role is not available..
        /// </summary>
        public static string Login_RoleNotAvailable {
            get {
                return ResourceManager.GetString("Login_RoleNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role is not specified..
        /// </summary>
        public static string Login_RoleNotSpecified {
            get {
                return ResourceManager.GetString("Login_RoleNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A service configuration has not been selected yet. Please use ‘Settings’ to choose an available configuration..
        /// </summary>
        public static string Login_SelectServiceConfiguration {
            get {
                return ResourceManager.GetString("Login_SelectServiceConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The connection to the specified server could not be established. Please confirm the availability and validity of the provided address..
        /// </summary>
        public static string Login_ServerConnectionError {
            get {
                return ResourceManager.GetString("Login_ServerConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current server appears unreachable. Please review the settings and ensure the server is correctly identified. .
        /// </summary>
        public static string Login_ServerNotFound {
            get {
                return ResourceManager.GetString("Login_ServerNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service name is not specified..
        /// </summary>
        public static string Login_ServiceNameIsEmpty {
            get {
                return ResourceManager.GetString("Login_ServiceNameIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to connect to server. Check the server name and the availability of the server..
        /// </summary>
        public static string Login_SessionConnectionError {
            get {
                return ResourceManager.GetString("Login_SessionConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage name is not specified..
        /// </summary>
        public static string Login_StorageNameIsEmpty {
            get {
                return ResourceManager.GetString("Login_StorageNameIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected storage is missing in storages list!.
        /// </summary>
        public static string Login_StorageNotFound {
            get {
                return ResourceManager.GetString("Login_StorageNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storages list is empty!.
        /// </summary>
        public static string Login_StoragesListIsEmpty {
            get {
                return ResourceManager.GetString("Login_StoragesListIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage has another format.
        /// </summary>
        public static string Login_StorageVersion {
            get {
                return ResourceManager.GetString("Login_StorageVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no users in the selected storage..
        /// </summary>
        public static string Login_ThereIsNoUsers {
            get {
                return ResourceManager.GetString("Login_ThereIsNoUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected user does not have a selected role..
        /// </summary>
        public static string Login_UserHaveNotRole {
            get {
                return ResourceManager.GetString("Login_UserHaveNotRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User name is not specified..
        /// </summary>
        public static string Login_UserNameIsEmpty {
            get {
                return ResourceManager.GetString("Login_UserNameIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to write client connection to Welletec.Polynom.Login settings..
        /// </summary>
        public static string Login_WriteClientConfiguration {
            get {
                return ResourceManager.GetString("Login_WriteClientConfiguration", resourceCulture);
            }
        }
    }
}
