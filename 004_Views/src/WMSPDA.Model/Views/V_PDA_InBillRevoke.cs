using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// ERPCODE and cerpcode both carry an ERP number, so keep each bound to its own source column.
    /// CREATERTIME is a string, not a date. CRITICAL_PART is a nullable decimal here but a string
    /// in V_PDA_AllocateList.
    /// </summary>
    public class V_PDA_InBillRevoke
    {

        /// <summary>
        /// 单据类型
        /// </summary>
        public string itype { get; set; }

        /// <summary>
        /// 托盘号
        /// </summary>
        public string PALLEDCODE { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string ERPCODE { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CREATERTIME { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string CTICKETCODE { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string CSTATUS { get; set; }

        /// <summary>
        /// 业务类型id
        /// </summary>
        public string WORKTYPE { get; set; }

        /// <summary>
        /// 关键件
        /// </summary>
        public Nullable<decimal> CRITICAL_PART { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string cerpcode { get; set; }


        /// <summary>
        /// 业务类型名称
        /// </summary>
        public string worktypeName { get; set; }


        /// <summary>
        /// 操作人
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 扫描的条码
        /// </summary>
        public string SN_CODE { get; set; }

        /// <summary>
        /// 时序文件查询字段
        /// </summary>
        public string CINVCODE { get; set; }

        /// 按出库单查询字段
        public string ids { get;set; }
    }
}
