using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// DCREATETIME is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
    /// than null. Member casing is mixed (worktypeName, userno, itype) and must match exactly
    /// wherever names are matched case-sensitively.
    /// </summary>
    public class V_PDA_InAsnEmtList
    {
        /// <summary>
        /// ERP单号
        /// </summary>
        public string ERPCODE { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string CTICKETCODE { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string OWNERCODE { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime DCREATETIME { get; set; }

        /// <summary>
        /// 业务类型id
        /// </summary>
        public string WORKTYPE { get; set; }

        /// <summary>
        /// 业务类型名称
        /// </summary>
        public string worktypeName { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string userno { get; set; }

        /// <summary>
        /// 单据id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string itype { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string typename { get; set; }
    }
}
