/*
 * Checks that SetUserAccount fills the three credential properties from a UserAccount and leaves
 * the storage, address, port and role set earlier unchanged.
 */
using System;
using Welletec.Polynom.Tools.User;
using Xunit;

namespace Welletec.Polynom.Login.Tests
{
    public class AuthorizationInfoExtensionTests
    {
        [Fact]
        public void SetUserAccountCopiesOnlyTheCredentials()
        {
            Guid roleId = Guid.NewGuid();
            PolynomAuthorizationInfo info = PolynomAuthorizationInfo.Create();
            info.Storage = "Well data";
            info.Address = "127.0.0.1";
            info.Port = "18470";
            info.RoleId = roleId;

            info.SetUserAccount(new UserAccount { IntegratedSecurity = true, UserName = "engineer", Password = "secret" });

            Assert.True(info.IntegratedSecurity);
            Assert.Equal("engineer", info.UserName);
            Assert.Equal("secret", info.Password);
            // These four values were set before the call, so equality here shows that
            // SetUserAccount did not overwrite them.
            Assert.Equal("Well data", info.Storage);
            Assert.Equal("127.0.0.1", info.Address);
            Assert.Equal("18470", info.Port);
            Assert.Equal(roleId, info.RoleId);
        }
    }
}
