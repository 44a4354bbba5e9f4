using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 现存量
    /// </summary>
    public class STOCK_CURRENT
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>储位编码</summary>
        public string cpositioncode { get; set; }
        /// <summary>物料编码</summary>
        public string cinvcode { get; set; }
        /// <summary>物料名称</summary>
        public string cinvname { get; set; }
    }
}
