using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 出库单明细
    /// </summary>
    public class OUTBILL_D
    {
        /// <summary>主键</summary>
        public string ids { get; set; }
        /// <summary>单据主键</summary>
        public string id { get; set; }
        /// <summary>物料编码</summary>
        public string cinvcode { get; set; }
        /// <summary>应发数量</summary>
        public decimal iquantity { get; set; }
        /// <summary>已拣数量</summary>
        public Nullable<decimal> line_qty { get; set; }
    }
}
