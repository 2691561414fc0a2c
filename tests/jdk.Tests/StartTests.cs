using System.Linq;
using CCWin.SkinControl;
using Xunit;

namespace jdk.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsItsFourTabs()
        {
            Ui.Run((form, dialogs) =>
            {
                Assert.Equal("京东运维工具箱1.3", form.Text);
                SkinTabControl tabs = Ui.Get<SkinTabControl>(form, "skinTabControl1");
                Assert.Equal(new[] { "排名云查询", "快递批量签收查询", "评价显示/忽略查询", "终极优惠券制作" },
                    tabs.TabPages.Cast<SkinTabPage>().Select(p => p.Text).ToArray());
                Assert.True(tabs.Visible);
            });
        }
    }
}
