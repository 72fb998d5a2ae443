// Stand-in for the Krypton Navigator (ComponentFactory.Krypton.Navigator), which no package
// registry serves: a tab control over every page in order, where a hidden page shows no tab.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonPage : TabPage { }

    public class KryptonNavigator : TabControl
    {
        public List<KryptonPage> Pages = new List<KryptonPage>();
        public event EventHandler SelectedPageChanged;
    }
}
