namespace name_TFD_C606
{
    public class TFD_C606
    {
        public string FD606_Main_calculation(string outfilename) { throw new System.NotImplementedException(); }
    }
}
