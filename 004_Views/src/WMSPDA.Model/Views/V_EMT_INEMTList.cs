using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 辅材入库已扫描列表
    /// </summary>
    public class V_EMT_INEMTList
    {
        /// <summary>主键</summary>
        public string IDS { get; set; }
        /// <summary>单号</summary>
        public string CTICKETCODE { get; set; }
        /// <summary>ERP单号</summary>
        public string ERPCODE { get; set; }
        /// <summary>扫描时间</summary>
        public Nullable<DateTime> CREATERTIME { get; set; }
    }
}
