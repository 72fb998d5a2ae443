/*
 * Declares a concrete-category enum and a steel-grade enum, whose members take the implicit values
 * 0 upward, and yuanjisuan, a class with no members.
 */
namespace FD_DLL1
{
    /// <summary>
    /// 混凝土类别
    /// </summary>
    public enum ConcreteType
    {
        CXXCeru,
        CXXCerc,
        CXXRd,
        CXXRp,
        CXXH,
        CXXd,
        CXXc,
        CXXCKDX,
        CXXKD
    }

    /// <summary>
    /// 钢筋类别
    /// </summary>
    public enum SteelType
    {
        SteelReerBar,
        SteelHRB335,
        SteelHRB400,
        SteelRRB400
    }

    /// <summary>
    /// 原始计算结果
    /// </summary>
    public class yuanjisuan
    {
    }
}
