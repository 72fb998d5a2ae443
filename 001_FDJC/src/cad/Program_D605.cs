namespace cad
{
    public class Program_D605
    {
        public void Main_605(int mode, string fileName) { throw new System.NotImplementedException(); }
    }
}
