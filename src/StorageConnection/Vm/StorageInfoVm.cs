/*
 * Wraps one storage configuration so the user interface can bind to it and show its name.
 */
using Welletec.Polynom.Tools.Config;

namespace Welletec.Polynom.Login.StorageConnection.Vm
{
    internal class StorageInfoVm : ObservableObject
    {
        #region Constructors
        public StorageInfoVm(IStorageConfiguration storage)
        {
            Storage = storage;
        }
        #endregion

        #region Properties

        public IStorageConfiguration Storage { get; }
        /// <summary>
        /// Read from Storage on every access, so it always matches the wrapped configuration.
        /// </summary>
        public string Name => Storage.Name;

        #endregion
    }
}
