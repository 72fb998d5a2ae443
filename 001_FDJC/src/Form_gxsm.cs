namespace FDJC
{
    public partial class Form_gxsm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
    }
}
