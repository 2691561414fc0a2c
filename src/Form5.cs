using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jdk
{
    /// <summary>
    /// 批量录入优惠券链接和SKU
    /// </summary>
    public partial class Form5 : CCWin.CCSkinMain
    {
        public Form5()
        {
            InitializeComponent();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            List<CouponItem> queue = new List<CouponItem>();
            foreach (string temp in tbLines.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] strs = temp.Split(new char[] { ' ', '\t', ',', '，', '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (strs.Length < 2)
                    continue;
                queue.Add(new CouponItem() { Url = strs[0], Sku = strs[1] });
            }
            Session.Queue = queue;
            DialogResult = DialogResult.OK;
        }
    }
}
