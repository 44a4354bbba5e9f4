using System;

namespace WMSPDA.Model
{
    public class V_PDA_QueryOutBill
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string cerpcode { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string cticketcode { get; set; }

        /// <summary>
        /// 出库类型
        /// </summary>
        public string otype { get; set; }
        /// <summary>
        /// This is a decimal type id alongside the string otype. It defaults to 0 when unset, so 0
        /// cannot be told apart from a missing value.
        /// </summary>
        public decimal otypeid { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime DINDATE { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string cstatus { get; set; }

        /// <summary>
        /// 托盘号
        /// </summary>
        public string palletcode { get; set; }
    }
}
