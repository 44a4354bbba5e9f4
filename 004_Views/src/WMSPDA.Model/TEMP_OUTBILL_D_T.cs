using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 出库单拣货临时记录
    /// </summary>
    public class TEMP_OUTBILL_D_T
    {
        /// <summary>主键</summary>
        public string ids { get; set; }
        /// <summary>出库单号</summary>
        public string outbillcticketcode { get; set; }
        /// <summary>物料编码</summary>
        public string cinvcode { get; set; }
        /// <summary>条码 (SN/箱码)</summary>
        public string cinvbarcode { get; set; }
        /// <summary>栈板号</summary>
        public string palletcode { get; set; }
        /// <summary>库位</summary>
        public string cpositioncode { get; set; }
        /// <summary>拣货数量</summary>
        public decimal iquantity { get; set; }
    }
}
