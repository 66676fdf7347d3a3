// Stand-in for the MaterialSkin control library, which no package registry serves.
// MaterialTabControl is a TabControl whose tab headers don't show: the program switches its tabs
// itself through SelectedIndex.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialTabControl : TabControl
    {
        public MaterialTabControl()
        {
            Appearance = TabAppearance.FlatButtons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }
    }
}
