using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 出库指引单
    /// </summary>
    public class OUTASSIT
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>单号</summary>
        public string cticketcode { get; set; }
        /// <summary>出库通知单主键</summary>
        public string coutasnid { get; set; }
        /// <summary>创建时间</summary>
        public Nullable<DateTime> dcreatetime { get; set; }
    }
}
