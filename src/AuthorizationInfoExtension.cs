/*
 * Copies the integrated-security flag, user name and password from a UserAccount onto a
 * PolynomAuthorizationInfo, leaving its other properties unchanged.
 */
using Welletec.Polynom.Tools.User;

namespace Welletec.Polynom.Login
{
    internal static class AuthorizationInfoExtension
    {
        public static void SetUserAccount(this PolynomAuthorizationInfo info, UserAccount userAccount)
        {
            info.IntegratedSecurity = userAccount.IntegratedSecurity;
            info.UserName = userAccount.UserName;
            info.Password = userAccount.Password;
        }
    }
}
