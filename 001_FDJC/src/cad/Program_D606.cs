namespace cad
{
    public class Program_D606
    {
        public void Main_606(int mode, string fileName) { throw new System.NotImplementedException(); }
    }
}
