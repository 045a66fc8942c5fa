using System;
using System.Windows;
using Welletec.Polynom.Api;
using Welletec.Polynom.Login;

namespace Welletec.Polynom.Login.Example
{
    /// <summary>
    /// Starts an application server in this process, then logs in to it through the login window.
    /// </summary>
    internal static class Program
    {
        private static readonly Guid ClientId = new Guid("5f1c6a9e-3b8d-4d2a-9c47-0e6b2f7a1d35");
        private static readonly Guid EngineerRoleId = new Guid("a3e2d4c1-7b6f-4e8a-b1d9-2c5f8e7a6b40");

        [STAThread]
        private static void Main()
        {
            ApplicationServer server = ApplicationServer.Start("127.0.0.1", 18470);
            server.AddStorage("Well data");
            server.AddRole(EngineerRoleId, "Engineer");
            server.AddUser("engineer", "engineer", EngineerRoleId);

            // A host program is a WPF application; the login window finds its resources through it.
            new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            if (LoginManager.TryOpenSession(ClientId, "Login example", null, SessionOptions.None, ClientType.Storages, out ISession session))
            {
                Console.WriteLine("Storage: " + session.SessionDefinition.DisplayName);
                Console.WriteLine("User: " + session.SecurityManager.CurrentUser.Login);
            }
            else
            {
                Console.WriteLine("The login was cancelled.");
            }
        }
    }
}
