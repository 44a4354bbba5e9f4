using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 盘点单明细
    /// </summary>
    public class STOCK_CHECKBILL_D
    {
        /// <summary>主键</summary>
        public string ids { get; set; }
        /// <summary>单据主键</summary>
        public string id { get; set; }
        /// <summary>储位编码</summary>
        public string cpositioncode { get; set; }
        /// <summary>储位名称</summary>
        public string cposition { get; set; }
        /// <summary>物料编码</summary>
        public string cinvcode { get; set; }
        /// <summary>物料名称</summary>
        public string cinvname { get; set; }
        /// <summary>栈板号</summary>
        public string palletcode { get; set; }
        /// <summary>数量</summary>
        public decimal iquantity { get; set; }
        /// <summary>状态</summary>
        public string cstatus { get; set; }
    }
}
