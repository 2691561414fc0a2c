using System;
using System.IO;
using System.Linq;
using CCWin.SkinControl;
using Xunit;

namespace jdk.Tests
{
    public class CouponTests
    {
        private const string Coupon = "https://coupon.m.jd.com/coupons/show.action?key=c0ffee01&roleId=20261213&to=jd.com";

        /// <summary>The files whose path starts with the folder Form1 names (on Linux its backslashes stay in the names).</summary>
        private static string[] Saved(string folder)
        {
            string prefix = AppDomain.CurrentDomain.BaseDirectory + folder;
            string parent = Path.GetDirectoryName(prefix + "x");
            return Directory.Exists(parent) ? Directory.GetFiles(parent, "*", SearchOption.AllDirectories).Where(f => f.StartsWith(prefix)).ToArray() : new string[0];
        }

        [Fact]
        public void CouponLinkAndSkuGiveTheProductPictureAndTheQrCode()
        {
            Ui.Run((form, dialogs) =>
            {
                Ui.Tab(form, "skinTabPage1");
                int before = Saved("生成的二维码\\单个生成\\").Length;
                SkinPictureBox qr = Ui.Get<SkinPictureBox>(form, "skinPictureBox1");
                SkinPictureBox product = Ui.Get<SkinPictureBox>(form, "skinPictureBox2");
                Ui.Get<SkinTextBox>(form, "tbUrlPath").Text = Coupon;
                Ui.Get<SkinTextBox>(form, "tbUrlSdk").Text = "https://item.jd.com/100012043978.html";
                Ui.Click(form, "btUrlCreat");
                Assert.True(Ui.WaitFor(() => qr.Tag != null && product.Image != null && Saved("生成的二维码\\单个生成\\").Length == before + 2));
                Assert.Equal("https://coupon.m.jd.com/coupons/show.action?key=c0ffee01&roleId=20261213&to=item.m.jd.com/product/100012043978.html", qr.Tag);
                Assert.NotNull(qr.BackgroundImage);
                string path = Ui.Get<SkinLabel>(form, "skinLabel10").Text.Substring("二维码路径".Length);
                Assert.True(File.Exists(path));
                Assert.True(Ui.Get<SkinButton>(form, "btUrlCreat").Enabled);
            });
        }

        [Fact]
        public void BatchMakesAQrFileALineAndAMarkerWhereNoLinkComesBack()
        {
            foreach (string file in Saved("生成的二维码\\批量生成\\"))
                File.Delete(file);
            Ui.Run((form, dialogs) =>
            {
                Ui.Tab(form, "skinTabPage1");
                dialogs.On<Form5>(f =>
                {
                    Ui.Get<SkinTextBox>(f, "tbLines").SkinTxt.Text = Coupon + " 100012043978\n" + Coupon + "，100008348542\nhttps://coupon.m.jd.com/coupons/show.action?to=jd.com 100035246702";
                    Ui.Click(f, "btOk");
                });
                Ui.Click(form, "skinButton2");
                Assert.True(Ui.WaitFor(() => Ui.Get<SkinButton>(form, "skinButton2").Enabled));
                Assert.Equal(new[] { "1-SKU-100012043978.png", "2-SKU-100008348542.png", "3-SKU-100035246702.png.txt" },
                    Saved("生成的二维码\\批量生成\\").Select(f => f.Substring(f.LastIndexOf('\\') + 1)).OrderBy(f => f).ToArray());
                Assert.True(Ui.WaitFor(() => dialogs.Messages.Contains("批量执行完毕")));
            });
        }

        [Fact]
        public void TooShortLinkOrSkuIsRefused()
        {
            Ui.Run((form, dialogs) =>
            {
                Ui.Tab(form, "skinTabPage1");
                Ui.Get<SkinTextBox>(form, "tbUrlPath").Text = "jd.com/a";
                Ui.Get<SkinTextBox>(form, "tbUrlSdk").Text = "100012043978";
                Ui.Click(form, "btUrlCreat");
                Assert.Equal(new[] { "提示：请输入正确的链接+sku,如有疑问请参考制作教程！" }, dialogs.Messages);
                Assert.True(Ui.Get<SkinButton>(form, "btUrlCreat").Enabled);
                Assert.Null(Ui.Get<SkinPictureBox>(form, "skinPictureBox1").Tag);
            });
        }
    }
}
