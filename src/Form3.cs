using System;
using System.IO;
using System.Windows.Forms;

namespace jdk
{
    /// <summary>
    /// 新建任务
    /// </summary>
    public partial class Form3 : CCWin.CCSkinMain
    {
        public Form3()
        {
            InitializeComponent();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            string name = tbName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入任务名");
                return;
            }
            string path = AppDomain.CurrentDomain.BaseDirectory + "db/";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            if (!File.Exists(path + name + ".txt"))
                File.Create(path + name + ".txt").Close();
            Session.Name = name;
            DialogResult = DialogResult.OK;
        }
    }
}
