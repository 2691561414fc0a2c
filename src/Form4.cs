using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace jdk
{
    /// <summary>
    /// 超级编辑器：批量编辑任务的SKU和关键词
    /// </summary>
    public partial class Form4 : CCWin.CCSkinMain
    {
        private string path;

        public Form4(string task)
        {
            InitializeComponent();
            path = AppDomain.CurrentDomain.BaseDirectory + "db/" + task + ".txt";
            Text = "超级编辑器 - " + task;
            tbLines.Text = File.ReadAllText(path, Encoding.Default);
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            File.WriteAllText(path, tbLines.Text, Encoding.Default);
            DialogResult = DialogResult.OK;
        }
    }
}
