/*
 * Serializable state kept by LoginRegistry: the user account, the last connection and storage
 * strings, and a map from client GUID to session GUID.
 */
using System;
using System.Collections.Generic;
using Welletec.Polynom.Tools.User;

namespace Welletec.Polynom.Login
{
    [Serializable]
    public class LoginRegistryDto
    {
        /// <summary>
        /// Creates the account and the map so that a newly constructed instance has neither of them
        /// null.
        /// </summary>
        public LoginRegistryDto()
        {
            UserAccount = new UserAccountDto();
            LoginInfo = new Dictionary<Guid, Guid>();
        }

        public UserAccountDto UserAccount { get; set; }

        public string LastConnection { get; set; }

        public string LastStorage { get; set; }

        public Dictionary<Guid, Guid> LoginInfo { get; set; }
    }
}
