/*
 * Passes the 606 pile-cap drawing job, with its file name, on to 风电基础图.绘图; mode is not used.
 */
namespace cad
{
    /// <summary>
    /// 风电承台桩基础绘图：读.cad，在同名.dxf中出图，比605多桩位与桩钢筋（见风电基础图）。
    /// </summary>
    public class Program_D606
    {
        /// <summary>
        /// mode为唯一调用处_606绘图传入的1。
        /// </summary>
        public void Main_606(int mode, string fileName)
        {
            风电基础图.绘图("606", fileName);
        }
    }
}
