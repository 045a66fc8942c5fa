// Stand-in for the maker's Welletec.Windows assembly: the inherited property that carries a
// window's theme resources down its tree.
using System.Windows;

namespace Welletec.Windows
{
    public static class Appearance
    {
        public static readonly DependencyProperty CurrentProperty = DependencyProperty.RegisterAttached(
            "Current", typeof(ResourceDictionary), typeof(Appearance),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
    }
}
