namespace FDJC
{
    public partial class Form_dzhzjs : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public FD_Dizhen.Dizhenjisuan dzjis = new FD_Dizhen.Dizhenjisuan();
    }
}
