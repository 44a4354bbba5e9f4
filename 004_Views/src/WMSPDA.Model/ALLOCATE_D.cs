using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 调拨单明细
    /// </summary>
    public class ALLOCATE_D
    {
        /// <summary>主键</summary>
        public string ids { get; set; }
        /// <summary>单据主键</summary>
        public string id { get; set; }
        /// <summary>物料编码</summary>
        public string cinvcode { get; set; }
    }
}
