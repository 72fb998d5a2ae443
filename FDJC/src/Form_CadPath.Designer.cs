namespace FDJC
{
    partial class Form_CadPath
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox_cadlj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_tk;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_tk;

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
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBox_cadlj = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.TextBox_tk = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.Button_tk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.TextBox_tk);
            this.kryptonPanel1.Controls.Add(this.Button_tk);
            this.kryptonPanel1.Controls.Add(this.kryptonButton3);
            this.kryptonPanel1.Controls.Add(this.kryptonButton2);
            this.kryptonPanel1.Controls.Add(this.kryptonTextBox_cadlj);
            this.kryptonPanel1.Controls.Add(this.kryptonButton1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(710, 254);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(399, 196);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(137, 25);
            this.kryptonButton3.TabIndex = 365;
            this.kryptonButton3.Values.Text = "退出";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new System.Drawing.Point(168, 196);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(137, 25);
            this.kryptonButton2.TabIndex = 364;
            this.kryptonButton2.Values.Text = "确定";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonTextBox_cadlj
            // 
            this.kryptonTextBox_cadlj.AlwaysActive = false;
            this.kryptonTextBox_cadlj.Location = new System.Drawing.Point(168, 55);
            this.kryptonTextBox_cadlj.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonTextBox_cadlj.Name = "kryptonTextBox_cadlj";
            this.kryptonTextBox_cadlj.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            this.kryptonTextBox_cadlj.Size = new System.Drawing.Size(348, 30);
            this.kryptonTextBox_cadlj.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.kryptonTextBox_cadlj.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTextBox_cadlj.StateActive.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonTextBox_cadlj.StateActive.Content.Font = new System.Drawing.Font("Arial", 10.5F);
            this.kryptonTextBox_cadlj.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTextBox_cadlj.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.kryptonTextBox_cadlj.StateCommon.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonTextBox_cadlj.StateCommon.Border.Rounding = 4;
            this.kryptonTextBox_cadlj.StateCommon.Border.Width = 2;
            this.kryptonTextBox_cadlj.StateCommon.Content.Font = new System.Drawing.Font("Arial", 10.5F);
            this.kryptonTextBox_cadlj.StateNormal.Content.Font = new System.Drawing.Font("Arial", 10.5F);
            this.kryptonTextBox_cadlj.TabIndex = 363;
            this.kryptonTextBox_cadlj.Text = "C:\\Program Files\\AutoCAD 2004\\acad.exe";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(24, 56);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(137, 25);
            this.kryptonButton1.TabIndex = 0;
            this.kryptonButton1.Values.Text = "选择CAD路径";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // TextBox_tk
            // 
            this.TextBox_tk.AlwaysActive = false;
            this.TextBox_tk.Location = new System.Drawing.Point(168, 116);
            this.TextBox_tk.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_tk.Name = "TextBox_tk";
            this.TextBox_tk.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            this.TextBox_tk.Size = new System.Drawing.Size(348, 30);
            this.TextBox_tk.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.TextBox_tk.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.TextBox_tk.StateActive.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.TextBox_tk.StateActive.Content.Font = new System.Drawing.Font("Arial", 10.5F);
            this.TextBox_tk.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.TextBox_tk.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.TextBox_tk.StateCommon.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.TextBox_tk.StateCommon.Border.Rounding = 4;
            this.TextBox_tk.StateCommon.Border.Width = 2;
            this.TextBox_tk.StateCommon.Content.Font = new System.Drawing.Font("Arial", 10.5F);
            this.TextBox_tk.StateNormal.Content.Font = new System.Drawing.Font("Arial", 10.5F);
            this.TextBox_tk.TabIndex = 367;
            // 
            // Button_tk
            // 
            this.Button_tk.Location = new System.Drawing.Point(24, 118);
            this.Button_tk.Name = "Button_tk";
            this.Button_tk.Size = new System.Drawing.Size(137, 25);
            this.Button_tk.TabIndex = 366;
            this.Button_tk.Values.Text = "图框路径";
            this.Button_tk.Click += new System.EventHandler(this.Button_tk_Click);
            // 
            // Form_CadPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 254);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "Form_CadPath";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAD路径设置";
            this.Load += new System.EventHandler(this.Form_CadPath_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
