using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 入库通知单
    /// </summary>
    public class INASN
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>单号</summary>
        public string cticketcode { get; set; }
        /// <summary>ERP单号</summary>
        public string cerpcode { get; set; }
        /// <summary>特殊退料标识</summary>
        public Nullable<decimal> specil_return { get; set; }
        /// <summary>业务类型</summary>
        public string WORKTYPE { get; set; }
    }
}
