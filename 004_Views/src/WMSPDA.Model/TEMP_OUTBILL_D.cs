using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 出库临时扫描记录
    /// </summary>
    public class TEMP_OUTBILL_D
    {
        /// <summary>主键</summary>
        public string ids { get; set; }
        /// <summary>单号</summary>
        public string id { get; set; }
        /// <summary>出库指引单号</summary>
        public string outassitcticketcode { get; set; }
        /// <summary>状态</summary>
        public string cstatus { get; set; }
        /// <summary>是否暂存</summary>
        public string IsTemporary { get; set; }
        /// <summary>物料编码</summary>
        public string cinvcode { get; set; }
        /// <summary>数量</summary>
        public decimal iquantity { get; set; }
        /// <summary>库位</summary>
        public string cpositioncode { get; set; }
        /// <summary>栈板号</summary>
        public string palletcode { get; set; }
        /// <summary>出库时间</summary>
        public Nullable<DateTime> doutdate { get; set; }
    }
}
