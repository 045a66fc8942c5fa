/*
 * View model for a login panel that shows the current session's storage name and user login and
 * lets the user switch sessions. The change-session command calls LoginManager.TryOpenSession with
 * the panel's client id, title, icon and client type. A non-null result replaces Session and then
 * raises SessionChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Welletec.Windows;
using Welletec.Windows.Controls;
using Welletec.Polynom.Api;
using Welletec.Polynom.Tools;
using Welletec.Polynom.Login.Resources;
using System.Windows.Input;

namespace Welletec.Polynom.Login.ViewModels
{
	internal class LoginPanelVm : INotifyPropertyChanged
	{
		private ISession _session;

		public ISession Session
		{
			get => _session;
			// Notifies only the two derived properties, never Session itself.
			set
			{
				_session = value;
				OnPropertyChanged(nameof(StorageName));
				OnPropertyChanged(nameof(UserName));
			}
		}
		public Guid ClientId { get; set; }
		public string Title { get; set; }
		public string IconUri { get; set; }

		public ClientType ClientType { get; set; } = ClientType.Storages;

		public string StorageName => Session?.SessionDefinition?.DisplayName;
		public string UserName => Session?.SecurityManager?.CurrentUser?.Login;

		private ICommand _changeSessionCommand;

		public ICommand ChangeSessionCommand
		{
			get
			{
				// Created on first read and reused after that; the command parameter is ignored.
				return _changeSessionCommand ?? (_changeSessionCommand = new RelayCommand(o =>
				{
					ChangeSessionMethod();
				}));
			}
		}

		public string LoginChangeSession => UiStrings.Login_ChangeSession;

		private void ChangeSessionMethod()
		{
			// new Uri throws if IconUri is null or relative, before TryOpenSession runs; its
			// return value is ignored.
			LoginManager.TryOpenSession(ClientId, Title, new Uri(IconUri, UriKind.Absolute), SessionOptions.None, ClientType, out ISession mySession);

			// A null session, a cancelled login, keeps the current one and raises nothing.
			if (mySession != null)
			{
				Session = mySession;
				// Session is assigned first, so handlers already see the new StorageName and
				// UserName.
				OnSessionChanged(mySession);
			}
		}

		public event Action<ISession> SessionChanged;
		private void OnSessionChanged(ISession newSession)
		{
			SessionChanged?.Invoke(newSession);
		}


		public event PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
