/*
 * Event data pairing a session with authorization info; both are stored as passed, without null
 * checks, and are read-only afterwards.
 */
using System;
using Welletec.Polynom.Api;

namespace Welletec.Polynom.Login.ViewModels
{
    internal sealed class LoginCompleteEventArgs : EventArgs
    {
        public LoginCompleteEventArgs(ISession session, PolynomAuthorizationInfo authorizationInfo)
        {
            Session = session;
            AuthorizationInfo = authorizationInfo;
        }

        public ISession Session { get; }

        public PolynomAuthorizationInfo AuthorizationInfo { get; }
    }
}
