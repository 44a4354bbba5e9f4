using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// STATUSNAME and cstatus share one label, as do WORKTYPE and WORKTYPENAME, so bind each by its
    /// member name. QTY defaults to 0 when unset, while EMTTIME may be null.
    /// </summary>
    public class V_PDA_INEmtQueryList
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string SN_CODE { get; set; }

        /// <summary>
        /// 托盘号
        /// </summary>
        public string PALLEDCODE { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string STATUSNAME { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string cstatus { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string ERPCODE { get; set; }

        /// <summary>
        /// 物料代码
        /// </summary>
        public string CINVCODE { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal QTY { get; set; }

        /// <summary>
        /// 备料时间
        /// </summary>
        public Nullable<DateTime> EMTTIME { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string EMTUSERNO { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string CTICKETCODE { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string WORKTYPE { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string WORKTYPENAME { get; set; }
    }
}
