using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Aspose.Cells;
using CCWin.SkinControl;
using Xunit;

namespace jdk.Tests
{
    public class ExpressTests
    {
        private static readonly string folder = AppDomain.CurrentDomain.BaseDirectory;

        private static void WaitForRows(Form1 form, int count)
        {
            SkinListView rows = Ui.Get<SkinListView>(form, "skinListView4");
            Assert.True(Ui.WaitFor(() => rows.Items.Count == count && rows.Items.Cast<System.Windows.Forms.ListViewItem>().All(i => i.SubItems[4].Text == "完成")));
        }

        [Fact]
        public void TypedNumbersGetCompanyStateAndLastTime()
        {
            Ui.Run((form, dialogs) =>
            {
                Ui.Tab(form, "skinTabPage2");
                SkinListView rows = Ui.Get<SkinListView>(form, "skinListView4");
                Ui.Get<SkinTextBox>(form, "tbFindYSDH").SkinTxt.Text = "SF1402783991234\n75312345678901\nZZ0000000000";
                Ui.Click(form, "btFind");
                WaitForRows(form, 3);
                Assert.Equal(new[] { "SF1402783991234", "顺丰速运", "签收", "2026-11-03 14:05:52", "完成" }, Ui.Row(rows, 0));
                Assert.Equal(new[] { "75312345678901", "中通快递", "派件中", "2026-11-07 08:15:09", "完成" }, Ui.Row(rows, 1));
                Assert.Equal(new[] { "ZZ0000000000", "请手动查询", "请手动查询", "请手动查询", "完成" }, Ui.Row(rows, 2));

                Ui.Click(form, "btFind2Clear");
                Assert.Empty(rows.Items);
                Assert.False(Ui.Get<SkinPanel>(form, "skinPanel1").Visible);
            });
        }

        [Fact]
        public void ImportedNumbersAreQueriedAndExported()
        {
            string xls = folder + "单号.xls", txt = folder + "单号.txt", xlsx = folder + "导出.xlsx";
            File.Delete(xlsx);
            Workbook book = new Workbook();
            book.Worksheets[0].Cells[0, 0].PutValue("运单号");
            book.Worksheets[0].Cells[1, 0].PutValue("JDVA01234567890");
            book.Worksheets[0].Cells[2, 0].PutValue(4300123456789L);
            book.Save(xls);
            File.WriteAllText(txt, "YT2001234567890\r\nSF1402783991234\r\n");
            Ui.Run((form, dialogs) =>
            {
                Ui.Tab(form, "skinTabPage2");
                SkinListView rows = Ui.Get<SkinListView>(form, "skinListView4");
                dialogs.ChooseFile(xls);
                Ui.Click(form, "btFindOpen");
                Assert.Equal("JDVA01234567890", Ui.Get<SkinComboBox>(form, "cbFindKYSDHCloume").Text);
                Ui.Click(form, "btFindAll");
                WaitForRows(form, 2);
                Assert.Equal(new[] { "JDVA01234567890", "京东快递", "已取出快递柜或驿站", "2026-11-11 12:18:26", "完成" }, Ui.Row(rows, 0));
                Assert.Equal(new[] { "4300123456789", "韵达速递", "拒收（退件）", "2026-11-14 15:40:02", "完成" }, Ui.Row(rows, 1));

                dialogs.ChooseFile(xlsx);
                Ui.Click(form, "btFind2Save");
                Workbook saved = new Workbook();
                saved.Open(xlsx);
                Assert.Equal(2, saved.Worksheets[0].Cells.MaxDataRow);
                Assert.Equal(4, saved.Worksheets[0].Cells.MaxColumn);

                dialogs.ChooseFile(txt);
                Ui.Click(form, "btFindOpen");
                Ui.Click(form, "btFind");
                WaitForRows(form, 2);
                Assert.Equal(new[] { "YT2001234567890", "圆通速递", "到达派件城市", "2026-11-09 16:47:21", "完成" }, Ui.Row(rows, 0));
            });
        }

        [Fact]
        public void UnknownCodesGiveNoCompanyAndNoTrackState()
        {
            Ui.Run((form, dialogs) =>
            {
                MethodInfo getState = typeof(Form1).GetMethod("getState", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo getNo = typeof(Form1).GetMethod("getNo", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal("无轨迹", getState.Invoke(form, new object[] { "9", "999" }));
                Assert.Null(getNo.Invoke(form, new object[] { "NOSUCH" }));
            });
        }
    }
}
