namespace FDJC
{
    partial class Form_dzhzjs
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox ComboBox_ld;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_Tg;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_T1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_zn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_G;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_H;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_zhxs;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ComboBox_ld = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TextBox_Tg = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TextBox_T1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TextBox_zn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TextBox_G = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TextBox_H = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TextBox_zhxs = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Controls.Add(this.ComboBox_ld);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel1.Controls.Add(this.TextBox_Tg);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel1.Controls.Add(this.TextBox_T1);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel4);
            this.kryptonPanel1.Controls.Add(this.TextBox_zn);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel5);
            this.kryptonPanel1.Controls.Add(this.TextBox_G);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel6);
            this.kryptonPanel1.Controls.Add(this.TextBox_H);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel7);
            this.kryptonPanel1.Controls.Add(this.TextBox_zhxs);
            this.kryptonPanel1.Controls.Add(this.kryptonButton2);
            this.kryptonPanel1.Controls.Add(this.kryptonButton3);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(30, 28);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Text = "地震烈度";
            // 
            // ComboBox_ld
            // 
            this.ComboBox_ld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ld.Items.AddRange(new object[] { "6", "7", "7 (0.15g)", "8", "8 (0.30g)", "9" });
            this.ComboBox_ld.Location = new System.Drawing.Point(190, 24);
            this.ComboBox_ld.Name = "ComboBox_ld";
            this.ComboBox_ld.Size = new System.Drawing.Size(160, 25);
            this.ComboBox_ld.TabIndex = 1;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(30, 68);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Text = "特征周期Tg(s)";
            // 
            // TextBox_Tg
            // 
            this.TextBox_Tg.Location = new System.Drawing.Point(190, 64);
            this.TextBox_Tg.Name = "TextBox_Tg";
            this.TextBox_Tg.Size = new System.Drawing.Size(160, 25);
            this.TextBox_Tg.TabIndex = 2;
            this.TextBox_Tg.Text = "0.35";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(30, 108);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Text = "自振周期T1(s)";
            // 
            // TextBox_T1
            // 
            this.TextBox_T1.Location = new System.Drawing.Point(190, 104);
            this.TextBox_T1.Name = "TextBox_T1";
            this.TextBox_T1.Size = new System.Drawing.Size(160, 25);
            this.TextBox_T1.TabIndex = 3;
            this.TextBox_T1.Text = "1.0";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(30, 148);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Text = "阻尼比";
            // 
            // TextBox_zn
            // 
            this.TextBox_zn.Location = new System.Drawing.Point(190, 144);
            this.TextBox_zn.Name = "TextBox_zn";
            this.TextBox_zn.Size = new System.Drawing.Size(160, 25);
            this.TextBox_zn.TabIndex = 4;
            this.TextBox_zn.Text = "0.05";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(30, 188);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Text = "重力荷载代表值G(kN)";
            // 
            // TextBox_G
            // 
            this.TextBox_G.Location = new System.Drawing.Point(190, 184);
            this.TextBox_G.Name = "TextBox_G";
            this.TextBox_G.Size = new System.Drawing.Size(160, 25);
            this.TextBox_G.TabIndex = 5;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(30, 228);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Text = "G距基础顶面高度(m)";
            // 
            // TextBox_H
            // 
            this.TextBox_H.Location = new System.Drawing.Point(190, 224);
            this.TextBox_H.Name = "TextBox_H";
            this.TextBox_H.Size = new System.Drawing.Size(160, 25);
            this.TextBox_H.TabIndex = 6;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(30, 268);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Text = "地震组合系数";
            // 
            // TextBox_zhxs
            // 
            this.TextBox_zhxs.Location = new System.Drawing.Point(190, 264);
            this.TextBox_zhxs.Name = "TextBox_zhxs";
            this.TextBox_zhxs.Size = new System.Drawing.Size(160, 25);
            this.TextBox_zhxs.TabIndex = 7;
            this.TextBox_zhxs.Text = "1.0";
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new System.Drawing.Point(30, 310);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(120, 25);
            this.kryptonButton2.TabIndex = 8;
            this.kryptonButton2.Values.Text = "确定";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(230, 310);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(120, 25);
            this.kryptonButton3.TabIndex = 9;
            this.kryptonButton3.Values.Text = "退出";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // Form_dzhzjs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 360);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "Form_dzhzjs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "地震荷载计算";
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
