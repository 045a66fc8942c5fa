namespace Welletec.Polynom.Login.ViewModels
{
    /// <summary>
    /// The page that the login window shows.
    /// </summary>
    internal enum ViewMode
    {
        Storage,
        SelectService,
        EditConnection
    }
}
