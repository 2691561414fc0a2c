using System;
using System.IO;
using System.Linq;
using CCWin.SkinControl;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jdk.Tests
{
    public class CommentTests
    {
        private static void Collect(Form1 form, DateTime begin, DateTime end)
        {
            Ui.Tab(form, "skinTabPage4");
            Ui.Get<SkinTextBox>(form, "tbCollection").SkinTxt.Text = "https://item.jd.com/100012043978.html\n100008348542";
            Ui.Get<SkinDateTimePicker>(form, "skinDateTimePicker1").Value = begin;
            Ui.Get<SkinDateTimePicker>(form, "skinDateTimePicker2").Value = end;
            Ui.Click(form, "btCollection");
        }

        [Fact]
        public void CommentsInRangeAreListedAsShownOrIgnored()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "server", "comments.json");
            var expected = JArray.Parse(File.ReadAllText(data))
                .Where(c => string.CompareOrdinal((string)c["creationTime"], "2026-10-15") >= 0 && string.CompareOrdinal((string)c["creationTime"], "2026-11-16") < 0)
                .OrderBy(c => (string)c["sku"] == "100012043978" ? 0 : 1).ThenByDescending(c => (string)c["creationTime"])
                .Select(c => new[] { (string)c["nickname"], (string)c["userLevelName"], (string)c["content"], "https://item.jd.com/" + c["sku"] + ".html",
                    (string)c["referenceTime"], (string)c["creationTime"], (bool)c["folded"] ? "已忽略" : "已显示" })
                .ToList();
            Ui.Run((form, dialogs) =>
            {
                SkinListView rows = Ui.Get<SkinListView>(form, "skinListView3");
                Collect(form, new DateTime(2026, 10, 15), new DateTime(2026, 11, 15));
                Assert.True(Ui.WaitFor(() => Ui.Get<SkinButton>(form, "btCollection").Enabled, 300));
                Assert.Equal(expected, Enumerable.Range(0, rows.Items.Count).Select(i => Ui.Row(rows, i)).ToList());
                int ignored = expected.Count(r => r[6] == "已忽略");
                Assert.Equal("显示共：" + (expected.Count - ignored) + "条，隐藏共：" + ignored + "条", Ui.Get<SkinLabel>(form, "skinLabel7").Text);
            });
        }

        [Fact]
        public void StartAfterEndIsRefused()
        {
            Ui.Run((form, dialogs) =>
            {
                Collect(form, new DateTime(2026, 11, 16), new DateTime(2026, 11, 15));
                Assert.Equal(new[] { "开始时间不能大于结束时间" }, dialogs.Messages);
                Assert.True(Ui.Get<SkinButton>(form, "btCollection").Enabled);
                Assert.Empty(Ui.Get<SkinListView>(form, "skinListView3").Items);
            });
        }
    }
}
