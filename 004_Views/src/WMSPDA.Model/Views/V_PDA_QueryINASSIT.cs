using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// OCRITICAL_PART is text and CRITICAL_PART a nullable decimal, and both are labelled as the
    /// critical-part flag, so compare each in its own type. typename and typecode also share one
    /// label. DCREATETIME is nullable here but not in V_PDA_QueryOutASSIT.
    /// </summary>
    public class V_PDA_QueryINASSIT
    {
        /// <summary>
        /// 单号
        /// </summary>
        public string CTICKETCODE { get; set; }

        public string casnid { get; set; }

        public string cpo { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string CERPCODE { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<System.DateTime> DCREATETIME { get; set; }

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
        /// 类型
        /// </summary>
        public string typecode { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string cvender { get; set; }

        /// <summary>
        /// 物料代码
        /// </summary>
        public string CINVCODE { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string cinvname { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string cspecifications { get; set; }
        public string ids { get;set; }
        public string caccountid { get; set; }
        public string userno { get;set; }
    }
}
