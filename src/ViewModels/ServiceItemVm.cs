/*
 * View model for one service entry in a list, created either manually from an address and port or
 * from a configured connection. It derives a local flag and an icon code from its fixed fields and
 * the mutable UsedBy flag. UsedBy raises its own change notification, but IconCode refreshes only
 * when Update is called.
 */
using System;
using System.Text;
using System.Windows;
using Welletec.Polynom.Common.Hashes;
using Welletec.Polynom.Login.Resources;
using Welletec.Polynom.Tools.Config;
using IServiceConnection = Welletec.Polynom.Tools.Config.IServiceConnection;

namespace Welletec.Polynom.Login.ViewModels
{
    internal class ServiceItemVm : ObservableObject
    {
        private bool _usedBy;

        public ServiceItemVm()
        {
            IsManual = true;
            UsedBy = false;
            IsLocal = false;
            DisplayName = InfoStrings.Login_DefaultDisplayName;
        }

        public ServiceItemVm(string address, string port)
            : this()
        {
            Address = address;
            Port = port;
        }

        public ServiceItemVm(IServiceConnection data)
            : this()
        {
            if (data == null) { throw new ArgumentNullException("data"); }

            IsManual = false;

            Id = data.Id;
            Address = data.Address;
            Port = data.Port;
            DisplayName = data.DisplayName;
            // An entry is treated as local only when its Id equals the Guid computed from the MD5
            // hash of the ASCII text 127.0.0.1.
            var localId = FastMd5.CalculateToGuid(Encoding.ASCII.GetBytes("127.0.0.1"));
            IsLocal = Id == localId;
        }

        public bool IsManual { get; }

        public bool IsLocal { get; }

        public Visibility AddressVisibility
        {
            get
            {
                if (!string.IsNullOrEmpty(Address) && !IsLocal) { return Visibility.Visible; }
                return Visibility.Collapsed;
            }
        }

        public int IconCode
        {
            get
            {
                // The checks run in order, so local takes precedence over manual: a local entry in
                // use yields 1, and a configured, non-local entry yields 4 when in use and 5
                // otherwise.
                if (IsLocal  && !UsedBy) { return 0; }
                if (IsLocal  &&  UsedBy) { return 1; }
                if (IsManual && !UsedBy) { return 2; }
                if (IsManual &&  UsedBy) { return 3; }
                if (           UsedBy)   { return 4; }
                return 5;
            }
        }

        public bool UsedBy
        {
            get { return _usedBy; }
            set { _usedBy = value; OnPropertyChanged("UsedBy"); }
        }

        public Guid Id { get; }

        public string DisplayName { get; }

        public string Address { get; }

        public string Port { get; }

        /// <summary>
        /// Call this after changing UsedBy, because its setter notifies only UsedBy and any binding
        /// to IconCode would otherwise keep showing the old icon.
        /// </summary>
        public void Update()
        {
            OnPropertyChanged("IconCode");
        }
    }
}
