namespace WMSPDA.Business.Base.Models
{
    /// <summary>
    /// DCREATETIME is a string, not a DateTime. Callers receive text, and sorting or comparing it
    /// works character by character rather than by date. Mixed-case names such as CINVCODE and
    /// cinvname still bind, since Dapper ignores case when matching columns.
    /// </summary>
    public class Dapper_V_InAssitList
    {
        /// <summary>
        /// 入库单号
        /// </summary>
        public string CTICKETCODE { get; set; }

        /// <summary>
        /// 入库行id
        /// </summary>
        public string casnid { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string cpo { get; set; }

        /// <summary>
        /// 订单行
        /// </summary>
        public string CERPCODE { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string DCREATETIME { get; set; }

        /// <summary>
        /// 关键物料码
        /// </summary>
        public string OCRITICAL_PART { get; set; }

        /// <summary>
        /// 关键物料名
        /// </summary>
        public string CRITICAL_PART { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string typename { get; set; }

        /// <summary>
        /// 类型码
        /// </summary>
        public string typecode { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string cvender { get; set; }

        /// <summary>
        /// 料号
        /// </summary>
        public string CINVCODE { get; set; }

        /// <summary>
        /// 料名
        /// </summary>
        public string cinvname { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string cspecifications { get; set; }

        /// <summary>
        /// ids
        /// </summary>
        public string ids { get; set; }

        /// <summary>
        /// caccountid
        /// </summary>
        public string caccountid { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        public string userno { get; set; }

    }
}
