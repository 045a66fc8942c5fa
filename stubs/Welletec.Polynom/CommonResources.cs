// Stand-in for the maker's theme host in Welletec.Polynom: the shared theme dictionary. There are
// no user profiles here, so the default theme is the only one.
using System.Windows;

namespace Welletec.Polynom.Appearance
{
    public class CommonResources : ResourceDictionary
    {
        public static void InitThemeFromProfiles()
        {
            // No profile names another theme: the default resources stay in force.
        }
    }
}
