// Stand-in for the RadTabControl of Telerik.Windows.Controls, which no package registry here serves.
// It is a plain TabControl, so MyTabControl builds and Window1 can host it.
namespace Telerik.Windows.Controls
{
    public class RadTabControl : System.Windows.Controls.TabControl
    {
    }
}
