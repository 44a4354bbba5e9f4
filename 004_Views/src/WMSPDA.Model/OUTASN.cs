using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 出库通知单
    /// </summary>
    public class OUTASN
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>单号</summary>
        public string cticketcode { get; set; }
        /// <summary>ERP单号</summary>
        public string cerpcode { get; set; }
    }
}
