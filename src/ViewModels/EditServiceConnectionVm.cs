/*
 * Drives the login window's view for choosing and editing the application-server connection on
 * behalf of a parent LoginVm. Update takes the parent's current connection as Instance and lists
 * it first, followed by one item per entry of the service registry, with FilterItems holding the
 * searchable subset. Picking an item through SelectedItem rewrites Instance and either saves at
 * once or switches the parent to the edit view, where the Address and Port setters check typed
 * text before it reaches Instance. Save hands Instance to the parent, reinitialises the parent and
 * returns to the storage view. Errors go to ErrorMessage, which also forwards them to the parent.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using Welletec.Polynom.Login.Resources;
using Welletec.Polynom.Tools.Config;
using Welletec.Polynom.Tools.Log;
using Welletec.Windows;
using LoginResources = Welletec.Polynom.Login.Resources;

namespace Welletec.Polynom.Login.ViewModels
{
    internal class EditServiceConnectionVm : ObservableObject
    {
        /// <summary>
        /// Full list rebuilt by Update; the collection itself is never replaced, only cleared and
        /// refilled.
        /// </summary>
        private readonly ObservableCollection<ServiceItemVm> _items = new ObservableCollection<ServiceItemVm>();
        /// <summary>
        /// Subset bound to the list; replaced with a copy of Items when the search text is empty
        /// and cleared and refilled in place otherwise.
        /// </summary>
        private ObservableCollection<ServiceItemVm> _filterItems = new ObservableCollection<ServiceItemVm>();

        private string _searchText;
        private string _infoMessage;
        private Visibility _infoMessageVisibility;
        private string _errorMessage;
        private Visibility _errorMessageVisibility;

        private bool _editServiceConnectionMode;
        private bool _selectServiceMode;

        private ICommand _backCommand, _testCommand, _saveCommand, _cancelCommand;
        private readonly LoginVm _parent;

        /// <summary>
        /// Connection being edited, taken from the parent in Update; Id, Name, Address, Port,
        /// DisplayName and ConnectionTimeout all read and write through it.
        /// </summary>
        private IServiceConnection _instance;
        private bool _canEditPort;
        private bool _canEditAddress;
        /// <summary>
        /// Raw text last typed or selected for address and port, stored even when validation
        /// rejects it; IsValid looks at these fields rather than at Instance.
        /// </summary>
        private string _address;
        private string _port;

        public EditServiceConnectionVm(LoginVm parent)
        {
            _parent = parent;
            ErrorMessageVisibility = Visibility.Collapsed;
            InfoMessageVisibility = Visibility.Collapsed;
            // Update reads through Parent, so _parent has to be assigned before this call.
            Update();
        }

        public LoginVm Parent
        {
            get { return _parent; }
        }

        public virtual string HelpTopicId
        {
            get { return "nsi_adm_login_appserver"; }
        }

        public void Update()
        {
            // Reloads the whole view state from the parent, resetting the raw address and port
            // text to the connection's current values.
            Instance = Parent.GetServiceConnection();
            _address = Instance.Address;
            _port = Instance.Port;
            try
            {
                Items.Clear();
                // The parent's current connection is always the first item, ahead of the registry
                // entries.
                Items.Add(new ServiceItemVm(Instance.Address, Instance.Port));

                IServiceRegistry serviceRegistry;
                try
                {
                    // If the registry cannot be obtained, its message is shown and a newly created
                    // registry is enumerated instead, so the list still holds the current
                    // connection.
                    serviceRegistry = Tools.Config.Factory.ServiceRegistryFactory.EnsureGet();
                }
                catch (Exception exc)
                {
                    ErrorMessage = exc.Message;
                    serviceRegistry = Tools.Config.Factory.ServiceRegistryFactory.Create();
                    Logger.Current.Error(exc);
                }
                foreach (IServiceConnection config in serviceRegistry)
                {
                    ServiceItemVm item = new ServiceItemVm(config);
                    Items.Add(item);
                }
                FilterItems = new ObservableCollection<ServiceItemVm>(Items);

                // These properties read through Instance, which was just replaced, so their
                // bindings are refreshed explicitly.
                OnPropertyChanged("Name");
                OnPropertyChanged("Address");
                OnPropertyChanged("Port");
                OnPropertyChanged("ConnectionTimeout");

                UpdateUsedBy();
            }
            catch (Exception exc)
            {
                ErrorMessage = exc.Message;
                Logger.Current.Error(exc);
            }
        }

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
                // Visibility follows the text: null or empty collapses the information panel,
                // anything else shows it.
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

        public string LoginAddress { get { return LoginResources.UiStrings.Login_Address; } }
        public string LoginBack { get { return LoginResources.UiStrings.Login_Back; } }
        public string LoginPort { get { return LoginResources.UiStrings.Login_Port; } }
        public string LoginTestConnection { get { return LoginResources.UiStrings.Login_TestConnection; } }
        public string LoginApply { get { return LoginResources.UiStrings.Login_Apply; } }
        public string LoginCancel { get { return LoginResources.UiStrings.Login_Cancel; } }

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
                // The text is also passed to the parent so both views show the same error; null or
                // empty hides the error panel.
                Parent.ErrorMessage = value;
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

        public IServiceConnection Instance
        {
            get { return _instance; }
            private set { _instance = value; }
        }

        public Guid Id
        {
            get { return Instance.Id; }
            set
            {
                Instance.Id = value;
                OnPropertyChanged("Id");
            }
        }

        public string Name
        {
            get { return Instance.Name; }
            set
            {
                Instance.Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Поле поддается редактированию?
        /// </summary>
        public bool CanEditAddress
        {
            get { return _canEditAddress; }
            set
            {
                _canEditAddress = value;
                OnPropertyChanged("CanEditAddress");
            }
        }

        /// <summary>
        /// Поле поддается редактированию?
        /// </summary>
        public bool CanEditPort
        {
            get { return _canEditPort; }
            set
            {
                _canEditPort = value;
                OnPropertyChanged("CanEditPort");
            }
        }

        public string Address
        {
            get { return Instance.Address; }
            set
            {
                try
                {
                    _address = value;

                    Parent.HideMessage();

                    Regex regexIp = new Regex("^\\d{1,3}\\.\\d{1,3}\\.\\d{1,3}\\.\\d{1,3}$");
                    Regex dnsAddress = new Regex(@"^(([\w][\w\-\.]*)\.)?([\w][\w\-]+)(\.([\w][\w\.]*))?$");
                    string address = value?.Trim();

                    if (!string.IsNullOrEmpty(address) && (regexIp.Match(address).Success || dnsAddress.Match(address).Success))
                    {
                        Instance.Address = address;
                        // While Id is empty, the display name follows the typed address.
                        if (Id == Guid.Empty)
                        {
                            Instance.DisplayName = Instance.Address;
                        }
                    }
                    else
                    {
                        if (CanEditAddress)
                        {
                            throw new Exception(ErrorStrings.Login_AddressValue);
                        }
                    }
                }
                finally
                {
                    OnPropertyChanged("IsValid");
                    OnPropertyChanged("Address");
                }
            }
        }

        public string Port
        {
            get { return Instance.Port; }
            // Trimmed text must be one to five digits and no more than IPEndPoint.MaxPort (65535):
            // "8080" is stored, while "70000" passes the pattern but throws. The out-of-range
            // error is thrown even when the port is not editable; empty or non-numeric text throws
            // only when CanEditPort is true. The finally block always refreshes IsValid and Port.
            set
            {
                try
                {
                    _port = value;

                    Parent.HideMessage();

                    Regex regex = new Regex("^\\d{1,5}$");
                    string port = value?.Trim();
                    if (!string.IsNullOrEmpty(port) && regex.Match(port).Success)
                    {
                        if (Convert.ToInt32(port) > IPEndPoint.MaxPort)
                        {
                            throw new Exception(ErrorStrings.Login_PortValue);
                        }
                        Instance.Port = port;
                    }
                    else
                    {
                        if (CanEditPort)
                        {
                            throw new Exception(ErrorStrings.Login_PortValue);
                        }
                    }
                }
                finally
                {
                    OnPropertyChanged("IsValid");
                    OnPropertyChanged("Port");
                }
            }
        }

        /// <summary>
        /// Marks every item whose Id equals Instance.Id as in use and clears the flag on all
        /// others, then lets each item refresh itself. FilterItems holds the same item objects, so
        /// notifying it refreshes the filtered list as well.
        /// </summary>
        private void UpdateUsedBy()
        {
            foreach (ServiceItemVm item in Items)
            {
                if (item.Id == Instance.Id)
                {
                    item.UsedBy = true;
                }
                else
                {
                    item.UsedBy = false;
                }
                item.Update();
                OnPropertyChanged("FilterItems");
            }
        }

        /// <summary>
        /// Requires only that the raw address and port text are non-empty; e.g. a rejected port
        /// such as "abc" still leaves this true, and the checks in TestCommand and Save then read
        /// Instance.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (string.IsNullOrEmpty(_address) || string.IsNullOrEmpty(_port))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Список найденных серверных приложений
        /// </summary>
        public ObservableCollection<ServiceItemVm> Items
        {
            get { return _items; }
        }

        public ObservableCollection<ServiceItemVm> FilterItems
        {
            get { return _filterItems; }
            set { _filterItems = value; }
        }

        /// <summary>
        /// The getter always returns null, so the bound list never keeps a selected item; only the
        /// setter carries behaviour.
        /// </summary>
        public ServiceItemVm SelectedItem
        {
            get { return null; }
            set
            {
                if (value == null)
                {
                    return;
                }
                // Address and port become editable only for a manual item.
                CanEditAddress = value.IsManual;
                CanEditPort = value.IsManual;
                
                Instance.Id = value.Id;
                Instance.DisplayName = value.DisplayName;

                // An item with a non-empty Id overwrites address and port with its own values and
                // resets the raw text; with an empty Id the values already in Instance stay.
                if (Id != Guid.Empty)
                {
                    Instance.Address = value.Address;
                    Instance.Port = value.Port;
                    _address = Instance.Address;
                    _port = Instance.Port;
                    OnPropertyChanged("Address");
                    OnPropertyChanged("Port");
                    OnPropertyChanged("IsValid");
                }
                
                UpdateUsedBy();
                // A local item is saved at once; any other item opens the connection edit view.
                if (value.IsLocal)
                {
                    Save();
                }
                else
                {
                    Parent.ToggleMode(ViewMode.EditConnection);
                }
            }
        }

        public string DisplayName
        {
            get { return Instance.DisplayName; }
            set
            {
                Instance.DisplayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

        public Visibility SearchBoxVisibility
        {
            get
            {
                // Shown only from five items on, e.g. the current connection plus four registry
                // entries.
                if (Items.Count <= 4)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                // Manual and local items always stay in the result; other items match when the
                // display name or the address contains the text, compared case-sensitively by
                // string.Contains. Empty text restores a full copy of Items.
                if (!string.IsNullOrEmpty(_searchText))
                {
                    FilterItems.Clear();
                    foreach (ServiceItemVm item in Items.Where(
                        i => i.IsManual || i.IsLocal || i.DisplayName.Contains(_searchText) || (i.Address != null ? i.Address.Contains(_searchText) : false)
                        ))
                    {
                        FilterItems.Add(item);
                    }
                }
                else
                {
                    FilterItems = new ObservableCollection<ServiceItemVm>(Items);
                }
                OnPropertyChanged("SearchText");
                OnPropertyChanged("FilterItems");
            }
        }

        public int ConnectionTimeout
        {
            get { return Instance.ConnectionTimeout; }
            set
            {
                Instance.ConnectionTimeout = value;
                OnPropertyChanged("ConnectionTimeout");
            }
        }

        public bool SelectServiceMode
        {
            get
            {
                return _selectServiceMode;
            }
            set
            {
                _selectServiceMode = value;
                OnPropertyChanged("SelectServiceMode");
            }
        }

        public bool EditServiceConnectionMode
        {
            get
            {
                return _editServiceConnectionMode;
            }
            set
            {
                _editServiceConnectionMode = value;
                OnPropertyChanged("EditServiceConnectionMode");
            }
        }

        public ICommand TestCommand
        {
            get
            {
                // Created on first access and cached. The check reads Instance rather than the raw
                // text, so an address or port that the setters rejected fails here with the
                // matching message. Success shows the information message; any failure, including
                // one from Parent.TestConnection, goes to ErrorMessage. The command is enabled
                // only while IsValid is true.
                return _testCommand ?? (_testCommand = new RelayCommand(
                    param =>
                    {
                        Parent.Run(() =>
                        {
                            try
                            {
                                Parent.HideMessage();
                                if (string.IsNullOrEmpty(Instance.Address))
                                {
                                    throw new Exception(ErrorStrings.Login_AddressValue);
                                }
                                if (string.IsNullOrEmpty(Instance.Port))
                                {
                                    throw new Exception(ErrorStrings.Login_PortValue);
                                }

                                Parent.TestConnection(Instance);
                                InfoMessage = InfoStrings.Login_ConnectionSuccessfully;
                            }
                            catch (Exception exc)
                            {
                                ErrorMessage = exc.Message;
                                Logger.Current.Error(exc);
                            }
                        });
                    },
                    param => IsValid
                    ));
            }
        }

        public ICommand BackCommand
        {
            get
            {
                // Steps back one level: from service selection to the storage view, or from
                // connection editing to service selection. In either case Update then reloads the
                // view state from the parent.
                return _backCommand ?? (_backCommand = new RelayCommand(
                    param =>
                    {
                        Parent.HideMessage();

                        if (SelectServiceMode)
                        {
                            Parent.ToggleMode(ViewMode.Storage);
                        }
                        else if (EditServiceConnectionMode)
                        {
                            Parent.ToggleMode(ViewMode.SelectService);
                        }
                        Update();
                    }
                    ));
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand(
                    param =>
                    {
                        Save();
                    },
                    param => IsValid
                    ));
            }
        }

        /// <summary>
        /// Address and port are required only while they are editable. On success the connection is
        /// passed to the parent, the parent is reinitialised and the storage view is shown; on
        /// failure the view stays open and the error is displayed.
        /// </summary>
        private void Save()
        {
            Parent.HideMessage();
            try
            {
                if (CanEditAddress && string.IsNullOrEmpty(Instance.Address))
                {
                    throw new Exception(ErrorStrings.Login_AddressValue);
                }
                if (CanEditPort && string.IsNullOrEmpty(Instance.Port))
                {
                    throw new Exception(ErrorStrings.Login_PortValue);
                }

                Parent.SetServiceConnection(Instance);
                Parent.Init();
                Parent.ToggleMode(ViewMode.Storage);
            }
            catch (Exception exc)
            {
                ErrorMessage = exc.Message;
                Logger.Current.Error(exc);
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                // Returns to the storage view without passing Instance to the parent.
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(
                    param =>
                    {
                        Parent.HideMessage();
                        Parent.ToggleMode(ViewMode.Storage);
                    }
                    ));
            }
        }
    }
}
