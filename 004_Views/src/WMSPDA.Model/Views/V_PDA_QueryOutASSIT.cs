using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// DCREATETIME is a non-nullable DateTime, so an unset value reads as DateTime.MinValue;
    /// START_DATE may be null. ITYPE defaults to 0 when unset, which is neither of the types 1 and
    /// 10 named on it. SPECIAL is text here but a nullable decimal in V_PDA_AllocateList.
    /// </summary>
    public class V_PDA_QueryOutASSIT
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ids { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string CTICKETCODE { get; set; }

        public string casnid { get; set; }

        public string cso { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string cerpcode { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime DCREATETIME { get; set; }

        /// <summary>
        /// 是否关键件
        /// </summary>
        public string OCRITICAL_PART { get; set; }

        /// <summary>
        /// 是否关键件
        /// </summary>
        public Nullable<decimal> CRITICAL_PART { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string typename { get; set; }

        /// <summary>
        /// SHIFT
        /// </summary>
        public string SHIFT { get; set; }

        /// <summary>
        /// START_DATE
        /// </summary>
        public Nullable<DateTime> START_DATE { get; set; }

        /// <summary>
        /// SEC_CINVCODE
        /// </summary>
        public string sec_cinvcode { get; set; }

        /// <summary>
        /// 出库类型 领料出库单1、成套出库单10
        /// </summary>
        public decimal ITYPE { get; set; }

        /// <summary>
        /// 物料代码
        /// </summary>
        public string CINVCODE { get; set; }
        /// <summary>
        /// 特殊的标识
        /// </summary>
        public string SPECIAL { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string SmtType { get; set; }
    }
}
