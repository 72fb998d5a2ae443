namespace FDJC
{
    partial class Form_htset
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox ComboBox_tf;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_sj;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_jh;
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
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ComboBox_tf = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.TextBox_sj = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBox_jh = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Controls.Add(this.ComboBox_tf);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel1.Controls.Add(this.TextBox_sj);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel1.Controls.Add(this.TextBox_jh);
            this.kryptonPanel1.Controls.Add(this.kryptonButton2);
            this.kryptonPanel1.Controls.Add(this.kryptonButton3);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(40, 38);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Text = "图幅";
            // 
            // ComboBox_tf
            // 
            this.ComboBox_tf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_tf.Items.AddRange(new object[] { "1号图", "2号图", "3号图", "4号图" });
            this.ComboBox_tf.Location = new System.Drawing.Point(130, 34);
            this.ComboBox_tf.Name = "ComboBox_tf";
            this.ComboBox_tf.Size = new System.Drawing.Size(200, 25);
            this.ComboBox_tf.TabIndex = 1;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(40, 84);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Text = "设计";
            // 
            // TextBox_sj
            // 
            this.TextBox_sj.Location = new System.Drawing.Point(130, 80);
            this.TextBox_sj.Name = "TextBox_sj";
            this.TextBox_sj.Size = new System.Drawing.Size(200, 25);
            this.TextBox_sj.TabIndex = 2;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(40, 130);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Text = "校核";
            // 
            // TextBox_jh
            // 
            this.TextBox_jh.Location = new System.Drawing.Point(130, 126);
            this.TextBox_jh.Name = "TextBox_jh";
            this.TextBox_jh.Size = new System.Drawing.Size(200, 25);
            this.TextBox_jh.TabIndex = 3;
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new System.Drawing.Point(40, 186);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(120, 25);
            this.kryptonButton2.TabIndex = 4;
            this.kryptonButton2.Values.Text = "确定";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(210, 186);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(120, 25);
            this.kryptonButton3.TabIndex = 5;
            this.kryptonButton3.Values.Text = "退出";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // Form_htset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 240);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "Form_htset";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "绘图参数";
            this.Load += new System.EventHandler(this.Form_htset_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
