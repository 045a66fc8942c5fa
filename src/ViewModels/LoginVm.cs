/*
 * Drives the login dialog. On creation it loads the saved login settings and picks the last server
 * connection. When that connection has an address, it fills the storage and role lists from the
 * server. Connect checks the choices, opens a session, writes the server, storage and role back to
 * the settings and raises LoginComplete, which the window turns into closing. ToggleMode switches
 * pages through flags on EditServiceConnectionVm, and Run moves lengthy work to a pool thread
 * while a wait text shows. The constructor, Connect and Run show errors through ErrorMessage,
 * while Init and TestConnection throw them to their caller.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Welletec.Polynom.Api;
using Welletec.Polynom.Login.Resources;
using Welletec.Polynom.Tools.Config;
using Welletec.Polynom.Tools.Config.Factory;
using Welletec.Polynom.Tools.Log;
using Welletec.Polynom.Tools.User;
using Welletec.Windows;
using LoginResources = Welletec.Polynom.Login.Resources;

namespace Welletec.Polynom.Login.ViewModels
{
    /// <summary>
    /// Chooses the application server, the storage, the user and the role, and opens the session.
    /// The server connection is held as a copy, so edits in EditServiceConnection apply only
    /// through SetServiceConnection.
    /// </summary>
    internal class LoginVm : ObservableObject
    {
        /// <summary>
        /// Init clears and refills these collections in place, so bindings to Storages and Roles
        /// stay attached to the same objects.
        /// </summary>
        private readonly ObservableCollection<SessionDefinitionVm> _storages = new ObservableCollection<SessionDefinitionVm>();
        private readonly ObservableCollection<LoginRole> _roles = new ObservableCollection<LoginRole>();
        /// <summary>
        /// Saved login settings: loaded once in the constructor, read for the last server, storage
        /// and account, and saved only after a successful Connect.
        /// </summary>
        private readonly LoginRegistry _registry = new LoginRegistry();
        private readonly Guid _clientId;
        private readonly SessionOptions _options;
        private readonly ClientType _clientType;

        private IServiceConnection _serviceConnection;
        private ViewMode _mode;
        private SessionDefinitionVm _selectedStorage;
        private LoginRole _selectedRole;
        private string _infoMessage;
        private Visibility _infoMessageVisibility;
        private string _errorMessage;
        private Visibility _errorMessageVisibility;

        private ICommand _selectServiceCommand, _connectCommand;

        public LoginVm(Guid clientId, SessionOptions options, ClientType clientType)
        {
            _clientId = clientId;
            _options = options;
            _clientType = clientType;
            // Both messages start hidden; from then on the message setters keep each visibility
            // matched to whether its text is empty.
            ErrorMessageVisibility = Visibility.Collapsed;
            InfoMessageVisibility = Visibility.Collapsed;

            // Load must come first, because the account, the last connection and, in Init, the
            // last storage are all read from its data.
            _registry.Load();
            UserAccount = new UserAccountVm(_registry.Data.UserAccount);
            _serviceConnection = FindServiceConnection(_registry.Data.LastConnection);
            // ToggleMode below writes flags on EditServiceConnection, so this object must exist
            // before the first ToggleMode call.
            EditServiceConnection = new EditServiceConnectionVm(this);
            ToggleMode(ViewMode.Storage);

            // A missing address, as when no connection was saved, stops here with a prompt to
            // choose a server instead of trying to connect.
            if (string.IsNullOrEmpty(_serviceConnection.Address))
            {
                ErrorMessage = ErrorStrings.Login_SelectServiceConfiguration;
                return;
            }
            try
            {
                // A failure here, such as an unreachable server, only fills ErrorMessage, so the
                // window still opens on the storage page.
                Init();
            }
            catch (Exception exc)
            {
                ErrorMessage = exc.Message;
            }
        }

        public event EventHandler<LoginCompleteEventArgs> LoginComplete;

        public UserAccountVm UserAccount { get; }

        public EditServiceConnectionVm EditServiceConnection { get; }

        /// <summary>
        /// Set once the login completed.
        /// </summary>
        public ISession Session { get; private set; }

        public string ServerName
        {
            get { return _serviceConnection.DisplayName; }
        }

        public ObservableCollection<SessionDefinitionVm> Storages
        {
            get { return _storages; }
        }

        public ObservableCollection<LoginRole> Roles
        {
            get { return _roles; }
        }

        public SessionDefinitionVm SelectedStorage
        {
            get { return _selectedStorage; }
            set
            {
                _selectedStorage = value;
                OnPropertyChanged("SelectedStorage");
            }
        }

        public LoginRole SelectedRole
        {
            get { return _selectedRole; }
            set
            {
                _selectedRole = value;
                OnPropertyChanged("SelectedRole");
            }
        }

        public bool StorageMode
        {
            get { return _mode == ViewMode.Storage; }
        }

        public string LoginServerName { get { return LoginResources.UiStrings.Login_ServerName; } }
        public string LoginChangeSession { get { return LoginResources.UiStrings.Login_ChangeSession; } }
        public string LoginStorage { get { return LoginResources.UiStrings.Login_Storage; } }
        public string LoginRole { get { return LoginResources.UiStrings.Login_Role; } }
        public string LoginConnect { get { return LoginResources.UiStrings.Login_Connect; } }
        public string LoginCancel { get { return LoginResources.UiStrings.Login_Cancel; } }
        public string LoginSettingConnectionTitle { get { return LoginResources.UiStrings.Login_SettingConnectionTitle; } }

        /// <summary>
        /// Сообщение информации
        /// </summary>
        public string InfoMessage
        {
            get
            {
                return _infoMessage;
            }
            set
            {
                _infoMessage = value;
                // Null or empty text hides the message and any other text shows it, which is what
                // lets HideMessage clear both messages by setting null.
                if (string.IsNullOrEmpty(_infoMessage))
                {
                    InfoMessageVisibility = Visibility.Collapsed;
                }
                else
                {
                    InfoMessageVisibility = Visibility.Visible;
                }
                OnPropertyChanged("InfoMessage");
            }
        }

        /// <summary>
        /// Видимость сообщения информации
        /// </summary>
        public Visibility InfoMessageVisibility
        {
            get
            {
                return _infoMessageVisibility;
            }
            set
            {
                _infoMessageVisibility = value;
                OnPropertyChanged("InfoMessageVisibility");
            }
        }

        /// <summary>
        /// Сообщение об ошибке
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
                if (string.IsNullOrEmpty(_errorMessage))
                {
                    ErrorMessageVisibility = Visibility.Collapsed;
                }
                else
                {
                    ErrorMessageVisibility = Visibility.Visible;
                }
                OnPropertyChanged("ErrorMessage");
            }
        }

        /// <summary>
        /// Видимость сообщения об ошибке
        /// </summary>
        public Visibility ErrorMessageVisibility
        {
            get
            {
                return _errorMessageVisibility;
            }
            set
            {
                _errorMessageVisibility = value;
                OnPropertyChanged("ErrorMessageVisibility");
            }
        }

        public ICommand SelectServiceCommand
        {
            get
            {
                // The command is created on first read and cached in the field, so every binding
                // reuses one instance.
                return _selectServiceCommand ?? (_selectServiceCommand = new RelayCommand(
                    param =>
                    {
                        HideMessage();
                        // Rebuilt from the current connection, so edits left by Cancel are gone.
                        EditServiceConnection.Update();
                        ToggleMode(ViewMode.SelectService);
                    }
                    ));
            }
        }

        public ICommand ConnectCommand
        {
            get
            {
                return _connectCommand ?? (_connectCommand = new RelayCommand(
                    param =>
                    {
                        Connect();
                    }
                    ));
            }
        }

        public IServiceConnection GetServiceConnection()
        {
            return _serviceConnection.Clone();
        }

        public void SetServiceConnection(IServiceConnection connection)
        {
            // Cloning again keeps the caller's object from aliasing the stored one. Storages and
            // Roles are not reloaded here, so Init must be called to list the new server's
            // entries.
            _serviceConnection = connection.Clone();
            OnPropertyChanged("ServerName");
        }

        /// <summary>
        /// Connects to the current server and lists its storages and roles, selecting again the
        /// ones of the last login.
        /// </summary>
        public void Init()
        {
            // The lists are cleared before connecting, so a failed connection leaves them empty
            // rather than showing the previous server's entries.
            Storages.Clear();
            Roles.Clear();
            ApplicationServer server = ConnectServer(_serviceConnection);
            foreach (ISessionDefinition definition in server.SessionDefinitions)
            {
                Storages.Add(new SessionDefinitionVm(definition));
            }
            foreach (IRole role in server.Roles)
            {
                Roles.Add(new LoginRole { Id = role.Id, Name = role.Name });
            }
            // The storage is matched by display name against the saved LastStorage, and the role
            // by id against the account's RoleId. Example: LastStorage "Well data" selects the
            // storage named "Well data". With no match or nothing saved, the selection is null and
            // Connect asks for a choice.
            SelectedStorage = Storages.FirstOrDefault(s => s.DisplayName == _registry.Data.LastStorage);
            SelectedRole = Roles.FirstOrDefault(r => r.Id == UserAccount.RoleId);
        }

        public void TestConnection(IServiceConnection connection)
        {
            // Called only for its exception: either the server is found, or the wrapped connection
            // error reaches the caller. Nothing in this view model changes.
            ConnectServer(connection);
        }

        /// <summary>
        /// Runs a lengthy action off the window's thread while the wait message shows.
        /// </summary>
        public async void Run(Action action)
        {
            // The wait text is set before the await, so it shows while the action runs on a pool
            // thread. The caller cannot await an async void method, so errors from the action are
            // caught and shown here instead.
            InfoMessage = InfoStrings.Login_LengthyOperationPerformed;
            try
            {
                await Task.Run(action);
            }
            catch (Exception exc)
            {
                ErrorMessage = exc.Message;
                Logger.Current.Error(exc);
            }
            finally
            {
                // This clears the wait text on success and failure alike; an error message set in
                // catch stays, since only InfoMessage is reset.
                InfoMessage = null;
            }
        }

        public void ToggleMode(ViewMode mode)
        {
            _mode = mode;
            // The page is held in two places: _mode drives StorageMode, and two flags drive the
            // pages of EditServiceConnectionVm. For example, EditConnection gives
            // EditServiceConnectionMode true, SelectServiceMode false and StorageMode false.
            EditServiceConnection.SelectServiceMode = mode == ViewMode.SelectService;
            EditServiceConnection.EditServiceConnectionMode = mode == ViewMode.EditConnection;
            OnPropertyChanged("StorageMode");
        }

        public void HideMessage()
        {
            ErrorMessage = null;
            InfoMessage = null;
        }

        private static IServiceConnection FindServiceConnection(string lastConnection)
        {
            string[] parts = string.IsNullOrEmpty(lastConnection) ? new string[2] : lastConnection.Split(':');
            string address = parts[0];
            string port = parts[1];
            // A registry entry with the same address and port is preferred, which keeps its
            // display name. Otherwise a new connection is built that shows its address as its
            // name.
            return ServiceRegistryFactory.EnsureGet().FirstOrDefault(c => c.Address == address && c.Port == port)
                ?? new ServiceConnection { Address = address, Port = port, DisplayName = address };
        }

        private static ApplicationServer ConnectServer(IServiceConnection connection)
        {
            try
            {
                return ApplicationServer.Connect(connection);
            }
            catch (Exception exc)
            {
                // Every connect failure is logged in full and rethrown under the general
                // server-connection message, with the original kept as InnerException. Callers
                // show only the outer message.
                Logger.Current.Error(exc);
                throw new Exception(ErrorStrings.Login_ServerConnectionError, exc);
            }
        }

        /// <summary>
        /// Opens the session and stores this login; a failure shows its message and the page
        /// stays.
        /// </summary>
        private void Connect()
        {
            HideMessage();
            try
            {
                // The checks stop at the first failure, so only one message shows. They run in
                // this order: storage; user name, unless IntegratedSecurity is on; role, only when
                // the server lists roles.
                if (SelectedStorage == null)
                {
                    throw new Exception(ErrorStrings.Login_StorageNameIsEmpty);
                }
                if (!UserAccount.IntegratedSecurity && string.IsNullOrEmpty(UserAccount.UserName))
                {
                    throw new Exception(ErrorStrings.Login_UserNameIsEmpty);
                }
                if (Roles.Count > 0 && SelectedRole == null)
                {
                    throw new Exception(ErrorStrings.Login_RoleNotSpecified);
                }

                PolynomAuthorizationInfo info = PolynomAuthorizationInfo.Create();
                info.SetUserAccount(new UserAccount
                {
                    IntegratedSecurity = UserAccount.IntegratedSecurity,
                    UserName = UserAccount.UserName,
                    Password = UserAccount.Password
                });
                info.Storage = SelectedStorage.DisplayName;
                info.Address = _serviceConnection.Address;
                info.Port = _serviceConnection.Port;
                // When the server has no roles, none is chosen and Guid.Empty is sent.
                info.RoleId = SelectedRole?.Id ?? Guid.Empty;

                // Each attempt looks the server up again. If the lookup or OpenSession throws,
                // nothing below runs, so the settings stay unchanged and Session stays null.
                ISession session = ConnectServer(_serviceConnection).OpenSession(info, _clientType, _options);

                _registry.Data.LastConnection = info.Address + ":" + info.Port;
                _registry.Data.LastStorage = info.Storage;
                // Init selects the role by UserAccount.RoleId, so storing it here lets the same
                // role be picked again.
                UserAccount.RoleId = info.RoleId;
                UserAccount.RoleName = SelectedRole?.Name;
                // Add comes before Save, so the session id recorded for this client is written
                // together with the last connection, storage and account.
                _registry.Add(_clientId, session.Id);
                _registry.Save();

                // Session is set before LoginComplete fires, because the window's handler closes
                // the dialog and LoginManager reads Session right after.
                Session = session;
                LoginComplete?.Invoke(this, new LoginCompleteEventArgs(session, info));
            }
            catch (Exception exc)
            {
                ErrorMessage = exc.Message;
                Logger.Current.Error(exc);
            }
        }
    }
}
