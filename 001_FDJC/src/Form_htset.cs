namespace FDJC
{
    public partial class Form_htset : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
    }
}
