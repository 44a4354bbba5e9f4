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
    }
}
