using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinControl;
using Xunit;

namespace jdk.Tests
{
    public class RankTests
    {
        private static readonly string db = AppDomain.CurrentDomain.BaseDirectory + "db/";

        private static void ChooseTask(Form1 form, string task)
        {
            Ui.Tab(form, "skinTabPage3");
            Ui.Click(form, "btShopAdd");
            Ui.Get<SkinComboBox>(form, "skinComboBox1").SelectedItem = task;
        }

        [Fact]
        public void TaskIsMadeFilledChosenAndEdited()
        {
            File.Delete(db + "测试任务.txt");
            Ui.Run((form, dialogs) =>
            {
                SkinListView list = Ui.Get<SkinListView>(form, "skinListView1");
                Ui.Tab(form, "skinTabPage3");
                dialogs.On<Form3>(f =>
                {
                    Ui.Get<SkinTextBox>(f, "tbName").Text = "测试任务";
                    Ui.Click(f, "btOk");
                });
                dialogs.On<Form4>(f =>
                {
                    SkinTextBox lines = Ui.Get<SkinTextBox>(f, "tbLines");
                    lines.Text = lines.Text.Replace("耳机", "蓝牙耳机");
                    Ui.Click(f, "btSave");
                });
                Ui.Click(form, "btFindAdd");
                Assert.Equal("测试任务", Ui.Get<SkinComboBox>(form, "skinComboBox1").SelectedItem);

                foreach (string[] line in new[] { new[] { "https://item.jd.com/100012043978.html", "手机" }, new[] { "100009177424", "耳机" } })
                {
                    Ui.Get<SkinTextBox>(form, "tbFindSKU").Text = line[0];
                    Ui.Get<SkinTextBox>(form, "tbFindKey").Text = line[1];
                    Ui.Click(form, "btGoodsAdd");
                }
                list.Items.Clear();
                ChooseTask(form, "测试任务");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(new[] { "100012043978", "手机" }, Ui.Row(list, 0));

                Ui.Get<ToolStripMenuItem>(form, "超级编辑器打开ToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "100009177424", "蓝牙耳机" }, Ui.Row(list, 1));
                Assert.Contains("100009177424|蓝牙耳机", File.ReadAllText(db + "测试任务.txt", Encoding.Default));
            });
        }

        [Fact]
        public void RankQueryFillsTheThreeRanksAndTheTitle()
        {
            Directory.CreateDirectory(db);
            File.WriteAllText(db + "排名.txt", "100053371706 手机\r\n100009177424 手机\r\n", Encoding.Default);
            Ui.Run((form, dialogs) =>
            {
                SkinListView ranks = Ui.Get<SkinListView>(form, "skinListView2");
                ChooseTask(form, "排名");
                Ui.Click(form, "btFindLoad");
                Assert.Equal(new[] { "100053371706", "手机", "待查询", "待查询", "待查询", "待查询" }, Ui.Row(ranks, 0));

                Ui.Click(form, "btFindExcut");
                Assert.True(Ui.WaitFor(() => Ui.Get<SkinButton>(form, "btFindExcut").Text == "执行" && Ui.Row(ranks, 1)[4] != "待查询"));
                Assert.Equal(new[] { "100053371706", "手机", "1页20位", "2页10位", "2页10位", "中兴 努比亚 Z60 Ultra 手机 骁龙8Gen3 12GB+256GB" }, Ui.Row(ranks, 0));
                Assert.Equal(new[] { "100009177424", "手机", "该关键词前100页未找到此商品", "该关键词前100页未找到此商品", "该关键词前100页未找到此商品", "待查询" }, Ui.Row(ranks, 1));
            });
        }

        [Fact]
        public void MenuOpensTheToolConsoleWhichOpensTheTaskFolder()
        {
            if (Directory.Exists(db))
                Directory.Delete(db, true);
            Ui.Run((form, dialogs) =>
            {
                Ui.Click(form, "skinButton3");
                Form7 console = (Form7)Application.OpenForms["Form7"];
                Ui.Click(console, "btOpenDb");
                Assert.True(Directory.Exists(db));
                console.Close();
            });
        }
    }
}
