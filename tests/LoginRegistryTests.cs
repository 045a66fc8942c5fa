/*
 * Checks that the login registry writes its account, connection, storage and client-to-session
 * entries to a file and reads them back, loads defaults from a damaged file, and keeps one session
 * per client. The constructor gives each test a new, empty folder under the system temp path and
 * points the common temp directory at it. The damaged-file test writes LoginRegistry.dat into that
 * folder, so Load reads from it. Dispose then deletes the folder.
 */
using System;
using System.IO;
using Xunit;

namespace Welletec.Polynom.Login.Tests
{
    public class LoginRegistryTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public LoginRegistryTests()
        {
            Directory.CreateDirectory(_folder);
            // Set before any registry is created so that Save and Load in every test use this
            // test's own folder.
            Common.Environment.TempDirectory = _folder;
        }

        public void Dispose()
        {
            // Recursive, because the folder still holds the registry file and a non-recursive
            // delete would throw.
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void SaveThenLoadGivesBackTheLastLogin()
        {
            Guid clientId = Guid.NewGuid();
            Guid sessionId = Guid.NewGuid();
            Guid roleId = Guid.NewGuid();
            var registry = new LoginRegistry();
            registry.Data.UserAccount.UserName = "engineer";
            registry.Data.UserAccount.RoleId = roleId;
            registry.Data.LastConnection = "127.0.0.1:18470";
            registry.Data.LastStorage = "Well data";
            registry.Add(clientId, sessionId);
            registry.Save();

            // A second instance has nothing in memory, so whatever it holds after Load can only
            // have come from the saved file.
            var loaded = new LoginRegistry();
            loaded.Load();

            Assert.Equal("engineer", loaded.Data.UserAccount.UserName);
            Assert.Equal(roleId, loaded.Data.UserAccount.RoleId);
            Assert.Equal("127.0.0.1:18470", loaded.Data.LastConnection);
            Assert.Equal("Well data", loaded.Data.LastStorage);
            Assert.True(loaded.TryGetSessionId(clientId, out Guid loadedSessionId));
            Assert.Equal(sessionId, loadedSessionId);
        }

        [Fact]
        public void DamagedFileLoadsAsDefaults()
        {
            // Four bytes that are not a valid registry are written under the file name that Load
            // reads.
            File.WriteAllBytes(Path.Combine(_folder, "LoginRegistry.dat"), new byte[] { 1, 2, 3, 4 });
            var registry = new LoginRegistry();
            // Set before Load so the null check below shows that Load replaced the data instead of
            // leaving it as it was.
            registry.Data.LastStorage = "Well data";

            registry.Load();

            Assert.Null(registry.Data.LastStorage);
            Assert.Empty(registry.Data.LoginInfo);
            Assert.NotNull(registry.Data.UserAccount);
        }

        [Fact]
        public void AddOverwritesAndRemoveOfAbsentIdChangesNothing()
        {
            Guid clientId = Guid.NewGuid();
            Guid newSessionId = Guid.NewGuid();
            var registry = new LoginRegistry();
            registry.Add(clientId, Guid.NewGuid());

            registry.Add(clientId, newSessionId);
            // Removing an id that was never added must neither throw nor remove the existing
            // entry.
            registry.Remove(Guid.NewGuid());

            // One entry shows that the second Add replaced the session for the same client instead
            // of adding another.
            Assert.Single(registry.Data.LoginInfo);
            Assert.True(registry.TryGetSessionId(clientId, out Guid sessionId));
            Assert.Equal(newSessionId, sessionId);
        }
    }
}
