/*
 * Read-only notes window. On Load it fills a multiline box with the version string and notes on
 * the .dat and .cad formats. The only button closes the window.
 */
using System;
using System.Windows.Forms;

namespace FDJC
{
    /// <summary>
    /// 更新说明(只读)：版本与程序记录的数据格式变化
    /// </summary>
    public partial class Form_gxsm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public Form_gxsm()
        {
            InitializeComponent();
        }

        private void Form_gxsm_Load(object sender, EventArgs e)
        {
            // The lines are assigned once, on Load, and are fixed text. The v202302 marker and the
            // 内嵌 default described here are also handled in 风电基础图.绘图, so a change to either must
            // be copied here by hand to stay accurate.
            TextBox_gxsm.Lines = new string[]
            {
                "版本：" + BL.V_TFOD,
                "",
                "一、计算数据文件(.dat)",
                "  基础类型行后加格式标记 v202302。带此标记的文件另存：",
                "  台柱中钢筋直径(由外到内)、台柱中各圈钢筋位置(由外到内)，",
                "  台柱中竖筋(矩形)直径、数量、宽度，台柱中拉结筋直径，台柱外侧竖向钢筋直径，",
                "  高强灌浆参数。",
                "  无此标记的旧文件按 V2022 读入，以上各项取默认值",
                "  (钢筋直径 22、16，位置 6500 5639 4875 4115 3335，竖筋 32、96 根、宽 1100，",
                "  拉结筋 20，外侧竖筋 28，高强灌浆 外露)。",
                "",
                "二、绘图数据文件(.cad)",
                "  基础类型行后加格式标记 v202302。带此标记的文件另存：",
                "  台柱中间竖向环向钢筋(是否设置，设置时另有其竖向、环向钢筋参数两行)，",
                "  钢圈混凝土下环向钢筋(是否设置及直径)，钢圈位置。",
                "  无此标记的旧文件按 V2022 读入：两项钢筋均设置，钢圈位置为 内嵌。",
                "",
                "三、基础类型代码",
                "  .dat 与 .cad 中的类型代码 1000、1001 分别按 605(扩展基础)、606(承台桩基础)读入。",
            };
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
