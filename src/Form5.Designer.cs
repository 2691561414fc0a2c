namespace jdk
{
    partial class Form5
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.tbLines = new CCWin.SkinControl.SkinTextBox();
            this.btOk = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.Location = new System.Drawing.Point(12, 12);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.TabIndex = 0;
            this.skinLabel1.Text = "一行一个：优惠券链接 空格 SKU";
            // 
            // tbLines
            // 
            this.tbLines.BackColor = System.Drawing.Color.Transparent;
            this.tbLines.Location = new System.Drawing.Point(12, 32);
            this.tbLines.Multiline = true;
            this.tbLines.Name = "tbLines";
            this.tbLines.Padding = new System.Windows.Forms.Padding(5);
            this.tbLines.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLines.Size = new System.Drawing.Size(496, 300);
            this.tbLines.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.BackColor = System.Drawing.Color.Transparent;
            this.btOk.Location = new System.Drawing.Point(433, 344);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "确定";
            this.btOk.UseVisualStyleBackColor = false;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 380);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbLines);
            this.Controls.Add(this.skinLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Form5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量录入";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinTextBox tbLines;
        private CCWin.SkinControl.SkinButton btOk;
    }
}
