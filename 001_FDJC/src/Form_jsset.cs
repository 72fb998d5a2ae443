namespace FDJC
{
    public partial class Form_jsset : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
    }
}
