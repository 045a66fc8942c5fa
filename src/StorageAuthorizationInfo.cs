using System;
using Welletec.Polynom.Tools;
using Welletec.Polynom.Tools.Config;
using Common = Welletec.Polynom.Common;

namespace Welletec.Polynom.Login
{
    /// <summary>
    /// Copy of a storage configuration that the login screen can edit without touching the source
    /// object.
    /// </summary>
    internal class StorageAuthorizationInfo: IStorageConfiguration
    {
        private StorageAuthorizationInfo() { }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="cfg">Конфигурация управления доступом (копируемый объект)</param>
        public StorageAuthorizationInfo(IStorageConfiguration cfg)
        {
            // A null source gives an Sqlite provider type with every other field at its default,
            // including a null AuthorizationInfo.
            if (cfg != null)
            {
                Name = cfg.Name;
                ProviderType = cfg.ProviderType;
                DataSource = cfg.DataSource;
                Port = cfg.Port;
                InitialCatalog = cfg.InitialCatalog;
                // The reference is shared, not copied, so changes to the credentials object are
                // seen by both the copy and the source.
                AuthorizationInfo = cfg.AuthorizationInfo;
                SchemaName = cfg.SchemaName;
            }
            else
            {
                ProviderType = Common.DbmsTypes.Sqlite.ToString();
            }
        }

        /// <summary>
        /// Идентификатор объекта
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Наименование хранилища
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Тип хранилища
        /// </summary>
        public string ProviderType { get; set; }

        /// <summary>
        /// Сервер БД
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// Порт
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// База данных
        /// </summary>
        public string InitialCatalog { get; set; }

        /// <summary>
        /// Схема БД
        /// </summary>
        public string SchemaName { get; set; }

        /// <summary>
        /// Данные об аутентификации
        /// </summary>
        public AuthorizationInfo AuthorizationInfo { get; set; }

        /// <summary>
        /// Клонирование
        /// </summary>
        /// <returns>Клонированный объект</returns>
        public IStorageConfiguration Clone()
        {
            return new StorageAuthorizationInfo(this);
        }

        public static StorageAuthorizationInfo Create()
        {
            // Unlike the null-source path, this gives empty credentials instead of null, with a
            // null ProviderType.
            return new StorageAuthorizationInfo { AuthorizationInfo = AuthorizationInfo.Create("","",false) };
        }

        public static StorageAuthorizationInfo Create(IStorageConfiguration storage)
        {
            return new StorageAuthorizationInfo(storage);
        }
    }
}
