namespace jdk
{
    partial class Form7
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
            this.btOpenDb = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // btOpenDb
            // 
            this.btOpenDb.BackColor = System.Drawing.Color.Transparent;
            this.btOpenDb.Location = new System.Drawing.Point(12, 30);
            this.btOpenDb.Name = "btOpenDb";
            this.btOpenDb.Size = new System.Drawing.Size(120, 23);
            this.btOpenDb.TabIndex = 0;
            this.btOpenDb.Text = "打开任务目录";
            this.btOpenDb.UseVisualStyleBackColor = false;
            this.btOpenDb.Click += new System.EventHandler(this.btOpenDb_Click);
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 90);
            this.Controls.Add(this.btOpenDb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Form7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工具控制台";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinButton btOpenDb;
    }
}
