using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 叫料拼合与散叫物品详情对象
    /// </summary>
    public class V_OUTMIXED_JF_Detials_List
    {
        /// <summary>
        /// 行号
        /// </summary>
        public Nullable<long> ROWNUM { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string ERPCODE { get; set; }

        /// <summary>
        /// 出库类型
        /// </summary>
        public decimal OTYPE { get; set; }

        /// <summary>
        /// 拼合单号
        /// </summary>
        public string MIXEDCODE { get; set; }

        /// <summary>
        /// 出库类型名称
        /// </summary>
        public string OTYPENAME { get; set; }

        /// <summary>
        /// 物品条码
        /// </summary>
        public string CINVBARCODE { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public Nullable<decimal> SUMQTY { get; set; }
    }
}
