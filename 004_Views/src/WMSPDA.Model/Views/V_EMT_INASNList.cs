using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 辅材入库通知单列表
    /// </summary>
    public class V_EMT_INASNList
    {
        /// <summary>单据id</summary>
        public string ID { get; set; }
        /// <summary>单号</summary>
        public string CTICKETCODE { get; set; }
        /// <summary>ERP单号</summary>
        public string ERPCODE { get; set; }
        /// <summary>业务类型编码</summary>
        public string extend1 { get; set; }
        /// <summary>单据日期</summary>
        public Nullable<DateTime> DCREATETIME { get; set; }
    }
}
