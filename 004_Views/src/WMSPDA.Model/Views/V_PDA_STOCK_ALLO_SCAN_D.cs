using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// CDATECODE is a nullable decimal, so a batch number such as 0012 loses its leading zeros and
    /// becomes 12. IQUANTITY may be null.
    /// </summary>
    public class V_PDA_STOCK_ALLO_SCAN_D
    {
        /// <summary>
        /// 条码编码
        /// </summary>
        public string CINVCODE { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public Nullable<decimal> IQUANTITY { get; set; }

        /// <summary>
        /// 源库位
        /// </summary>
        public string CPOSITIONCODE { get; set; }

        /// <summary>
        /// 目标库位
        /// </summary>
        public string CTOPOSITIONCODE { get; set; }

        /// <summary>
        /// 单件条码
        /// </summary>
        public string CSN { get; set; }

        /// <summary>
        /// 批次号
        /// </summary>
        public Nullable<decimal> CDATECODE { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string cticketcode { get; set; }
    }
}
