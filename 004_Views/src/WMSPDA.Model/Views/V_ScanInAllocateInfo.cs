using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// IDS and ID share the label ID here, whereas V_PDA_ALLOCATE_EditShow names IDS the master id
    /// and ID the detail id. Yjsl defaults to 0 when unset, while SYnum may be null.
    /// </summary>
    public class V_ScanInAllocateInfo
    {
      
        /// <summary>
        /// 物料代码
        /// </summary>
        public string CINVCODE { get; set; }

        /// <summary>
        /// 源库位
        /// </summary>
        public string CPOSITIONCODE { get; set; }

        /// <summary>
        /// 目标库位
        /// </summary>
        public string CTOPOSITIONCODE { get; set; }

        /// <summary>
        /// 应移动数量
        /// </summary>
        public decimal IQUANTITY { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string IDS { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// TICKET单号
        /// </summary>
        public string cticketcode { get; set; }

        /// <summary>
        /// 已扫描数量
        /// </summary>
        public decimal Yjsl { get; set; }

        /// <summary>
        /// 剩余可扫描数量
        /// </summary>
        public Nullable<decimal> SYnum { get; set; }
    }

}
