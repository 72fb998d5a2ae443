using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace FDJC
{
    /// <summary>
    /// 风电机组基础建模辅助
    /// </summary>
    public partial class Form_main : KryptonForm
    {
        
    }
}
