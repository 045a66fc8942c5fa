// Stand-in for the configuration types of the maker's Welletec.Polynom assembly.
using System;
using System.Collections.Generic;
using System.Text;
using Welletec.Polynom.Api;
using Welletec.Polynom.Common.Hashes;

namespace Welletec.Polynom.Tools.Config
{
    public interface IStorageConfiguration
    {
        string Name { get; }
        string ProviderType { get; }
        string DataSource { get; }
        int Port { get; }
        string InitialCatalog { get; }
        string SchemaName { get; }
        AuthorizationInfo AuthorizationInfo { get; }
        IStorageConfiguration Clone();
    }

    public class AuthorizationInfo
    {
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public bool IntegratedSecurity { get; private set; }

        public static AuthorizationInfo Create(string userName, string password, bool integratedSecurity)
        {
            return new AuthorizationInfo { UserName = userName, Password = password, IntegratedSecurity = integratedSecurity };
        }
    }

    public interface IServiceConnection
    {
        Guid Id { get; set; }
        string Name { get; set; }
        string DisplayName { get; set; }
        string Address { get; set; }
        string Port { get; set; }
        int ConnectionTimeout { get; set; }
        IServiceConnection Clone();
    }

    public class ServiceConnection : IServiceConnection
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Address { get; set; }
        public string Port { get; set; }
        public int ConnectionTimeout { get; set; }

        public IServiceConnection Clone()
        {
            return (IServiceConnection)MemberwiseClone();
        }
    }

    public interface IServiceRegistry : IEnumerable<IServiceConnection>
    {
    }

    internal class ServiceRegistry : List<IServiceConnection>, IServiceRegistry
    {
    }
}

namespace Welletec.Polynom.Tools.Config.Factory
{
    public static class ServiceRegistryFactory
    {
        /// <summary>
        /// Stands in for finding the servers on the network: one entry for each ApplicationServer
        /// started in this process.
        /// </summary>
        public static IServiceRegistry EnsureGet()
        {
            var registry = new ServiceRegistry();
            foreach (ApplicationServer server in ApplicationServer.Started)
            {
                registry.Add(new ServiceConnection
                {
                    Id = FastMd5.CalculateToGuid(Encoding.ASCII.GetBytes(server.Address)),
                    DisplayName = server.Address,
                    Address = server.Address,
                    Port = server.Port
                });
            }
            return registry;
        }

        public static IServiceRegistry Create()
        {
            return new ServiceRegistry();
        }
    }
}
