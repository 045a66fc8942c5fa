/*
 * Gives each thread its own lazily created CommonResources and its own dictionary of login styles,
 * because WPF resource objects belong to the thread that creates them.
 */
using System;
using System.Threading;
using System.Windows;

using Welletec.Polynom.Appearance;

namespace Welletec.Polynom.Login.Resources.Styles
{
    public static class Theme
    {
        /// <summary>
        /// Each thread creates its own instance the first time it reads CommonResources.
        /// </summary>
        private static readonly ThreadLocal<CommonResources> CommonResourcesInstance =
            new ThreadLocal<CommonResources>(() => new CommonResources());
        private static readonly ThreadLocal<ResourceDictionary> StylesInstance;

        public static CommonResources CommonResources { get => CommonResourcesInstance.Value; }
        public static ResourceDictionary Styles { get => StylesInstance.Value; }

        static Theme()
        {
            try
            {
                // The pack URI is loaded only when a thread first reads Styles, so a loading error
                // appears at that read and not in this constructor.
                StylesInstance = new ThreadLocal<ResourceDictionary>(() => new ResourceDictionary()
                {
                    Source = new Uri("pack://application:,,,/Welletec.Polynom.Login;Component/Resources/Styles/Styles.xaml", UriKind.Absolute)
                });
            }
            catch (Exception ex)
            {
                // A throw from a static constructor shows up as a TypeInitializationException on
                // any later use of Theme.
                Console.WriteLine(ex);
                throw;
            }
        }
    }
}
