namespace FD_Dizhen
{
    public class Dizhenjisuan
    {
        public double dz_zhxs, SEhk_dy, SEvk_dy, MErk_dy, SEhk_hy, SEvk_hy, MErk_hy;
    }
}
