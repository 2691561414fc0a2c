using System;
using System.IO;

namespace jdk
{
    /// <summary>
    /// 工具控制台
    /// </summary>
    public partial class Form7 : CCWin.CCSkinMain
    {
        public Form7()
        {
            InitializeComponent();
        }

        //打开任务目录，txt任务放在这里
        private void btOpenDb_Click(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "db/";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            System.Diagnostics.Process.Start("explorer.exe", path);
        }
    }
}
