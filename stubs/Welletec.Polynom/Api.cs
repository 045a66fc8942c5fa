// Stand-in for the application server of the maker's Welletec.Polynom assembly. The real server
// runs on another machine and is reached over the network; this one runs in the calling process
// and keeps its storages, roles and users in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Welletec.Polynom.Tools.Config;
using Welletec.Polynom.Tools.User;

namespace Welletec.Polynom.Api
{
    public enum ClientType
    {
        Storages
    }

    public enum SessionOptions
    {
        None
    }

    public interface ISessionDefinition
    {
        string DisplayName { get; }
    }

    public interface IRole
    {
        Guid Id { get; }
        string Name { get; }
    }

    public interface IUser
    {
        string Login { get; }
    }

    public interface ISecurityManager
    {
        IUser CurrentUser { get; }
    }

    public interface ISession
    {
        Guid Id { get; }
        ISessionDefinition SessionDefinition { get; }
        ISecurityManager SecurityManager { get; }
    }

    public class ApplicationServer
    {
        private static readonly List<ApplicationServer> StartedServers = new List<ApplicationServer>();

        private readonly List<ISessionDefinition> _sessionDefinitions = new List<ISessionDefinition>();
        private readonly List<IRole> _roles = new List<IRole>();
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();

        private ApplicationServer(string address, string port)
        {
            Address = address;
            Port = port;
        }

        public string Address { get; }

        public string Port { get; }

        public IEnumerable<ISessionDefinition> SessionDefinitions => _sessionDefinitions;

        public IEnumerable<IRole> Roles => _roles;

        internal static ApplicationServer[] Started
        {
            get
            {
                lock (StartedServers)
                {
                    return StartedServers.ToArray();
                }
            }
        }

        public static ApplicationServer Start(string address, int port)
        {
            var server = new ApplicationServer(address, port.ToString());
            lock (StartedServers)
            {
                StartedServers.Add(server);
            }
            return server;
        }

        public static ApplicationServer Connect(IServiceConnection connection)
        {
            ApplicationServer server = Started.FirstOrDefault(s => s.Address == connection.Address && s.Port == connection.Port);
            if (server == null)
            {
                throw new InvalidOperationException($"No application server answers at {connection.Address}:{connection.Port}.");
            }
            return server;
        }

        public void AddStorage(string name)
        {
            _sessionDefinitions.Add(new Item { DisplayName = name });
        }

        public void AddRole(Guid id, string name)
        {
            _roles.Add(new Item { Id = id, Name = name });
        }

        public void AddUser(string login, string password, params Guid[] roleIds)
        {
            _accounts[login] = new Account { Password = password ?? string.Empty, RoleIds = roleIds };
        }

        /// <summary>
        /// With IntegratedSecurity the login is the operating system's user name and no password is
        /// asked.
        /// </summary>
        public ISession OpenSession(IPolynomAuthorizationInfo info, ClientType clientType, SessionOptions options)
        {
            ISessionDefinition storage = _sessionDefinitions.FirstOrDefault(s => s.DisplayName == info.Storage);
            if (storage == null)
            {
                throw new InvalidOperationException($"The storage '{info.Storage}' is not on this server.");
            }
            string login = info.IntegratedSecurity ? System.Environment.UserName : info.UserName;
            if (login == null || !_accounts.TryGetValue(login, out Account account)
                || (!info.IntegratedSecurity && account.Password != (info.Password ?? string.Empty)))
            {
                throw new InvalidOperationException("The user name or the password is wrong.");
            }
            if (_roles.Count > 0 && !account.RoleIds.Contains(info.RoleId))
            {
                throw new InvalidOperationException("The user does not have the chosen role.");
            }
            return new Session { Id = Guid.NewGuid(), SessionDefinition = storage, CurrentUser = new Item { Login = login } };
        }

        private class Account
        {
            public string Password { get; set; }
            public Guid[] RoleIds { get; set; }
        }

        /// <summary>
        /// A storage, a role or a user, each with the members of its own interface set.
        /// </summary>
        private class Item : ISessionDefinition, IRole, IUser
        {
            public string DisplayName { get; set; }
            public Guid Id { get; set; }
            public string Name { get; set; }
            public string Login { get; set; }
        }

        private class Session : ISession, ISecurityManager
        {
            public Guid Id { get; set; }
            public ISessionDefinition SessionDefinition { get; set; }
            public ISecurityManager SecurityManager => this;
            public IUser CurrentUser { get; set; }
        }
    }
}
