// Stand-in for the maker's Welletec.Windows assembly: its styled window, here a plain Window.
using System.Windows;

namespace Welletec.Windows.Controls
{
    public class CustomWindow : Window
    {
    }
}
