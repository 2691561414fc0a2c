using System.Collections.Generic;

namespace jdk
{
    /// <summary>
    /// 窗体之间传递的数据
    /// </summary>
    public static class Session
    {
        //新建的任务名
        public static string Name;
        //服务账号
        public static string Phone;
        public static string Pass;
        //批量录入的优惠券链接和SKU
        public static List<CouponItem> Queue = new List<CouponItem>();
    }

    public class CouponItem
    {
        public string Url { get; set; }
        public string Sku { get; set; }
    }
}
