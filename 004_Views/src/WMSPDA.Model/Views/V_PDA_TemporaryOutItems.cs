using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 临时入库出库物品查询 V_PDA_TemporaryOutItems
    /// </summary>
    public class V_PDA_TemporaryOutItems
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ids { get; set; }

        /// <summary>
        /// 单据号主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string cerpcode { get; set; }

        /// <summary>
        /// 移动单号
        /// </summary>
        public string cticketcode { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string cinvcode { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string cinvname { get; set; }

        /// <summary>
        /// 应移动数量
        /// </summary>
        public decimal iquantity { get; set; }

        public string cerpcodeline { get; set; }

        public Nullable<int> LineID { get; set; }

        /// <summary>
        /// This is nullable, while iquantity defaults to 0 when unset. A remaining amount of
        /// iquantity minus qty needs qty checked for null first; for example, 5 minus null is null
        /// in C#.
        /// </summary>
        public Nullable<decimal> qty { get; set; }
    }
}
