using System;
using Welletec.Polynom.Tools.User;

namespace Welletec.Polynom.Login
{
    /// <summary>
    /// Construction goes only through Create, since the constructor is private.
    /// </summary>
    internal class PolynomAuthorizationInfo : IPolynomAuthorizationInfo
    {
        private PolynomAuthorizationInfo() { }

        /// <summary>
        /// Хранилище Полином
        /// </summary>
        public string Storage { get; set; }

        /// <summary>
        /// Сервер Полином
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Порт
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// Integrated Security
        /// </summary>
        public bool IntegratedSecurity { get; set; }

        /// <summary>
        /// Пользователь
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Пароль
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Роль
        /// </summary>
        public Guid RoleId { get; set; }

        /// <summary>
        /// Returns an object with every property at its default: null strings, false and an empty
        /// RoleId.
        /// </summary>
        public static PolynomAuthorizationInfo Create()
        {
            return new PolynomAuthorizationInfo();
        }
    }
}
