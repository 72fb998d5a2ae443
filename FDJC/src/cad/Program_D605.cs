/*
 * Passes a drawing file name, with the fixed code "605", to a shared drawing routine in 风电基础图.
 */
namespace cad
{
    /// <summary>
    /// 风电扩展基础绘图：读.cad，在同名.dxf中出图（见风电基础图）。
    /// </summary>
    public class Program_D605
    {
        /// <summary>
        /// mode为唯一调用处_605绘图传入的1。
        /// </summary>
        public void Main_605(int mode, string fileName)
        {
            风电基础图.绘图("605", fileName);
        }
    }
}
