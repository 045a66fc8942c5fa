// Stand-in for the user types of the maker's Welletec.Polynom assembly.
using System;

namespace Welletec.Polynom.Tools.User
{
    public class UserAccount
    {
        public bool IntegratedSecurity { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    [Serializable]
    public class UserAccountDto
    {
        public bool IntegratedSecurity { get; set; }
        public string UserName { get; set; }
        public string RoleName { get; set; }
        public Guid RoleId { get; set; }
    }

    public interface IPolynomAuthorizationInfo
    {
        string Storage { get; set; }
        string Address { get; set; }
        string Port { get; set; }
        bool IntegratedSecurity { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        Guid RoleId { get; set; }
    }
}
