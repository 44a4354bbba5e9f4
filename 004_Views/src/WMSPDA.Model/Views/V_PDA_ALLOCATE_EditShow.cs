using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// Here IDS is the master id and ID the detail id, the opposite of V_PDA_QueryTEMP_InBill_D and
    /// V_PDA_OutMixed_DList. Map them by meaning, not by name.
    /// </summary>
    public class V_PDA_ALLOCATE_EditShow
    {
        /// <summary>
        /// 主表id
        /// </summary>
        public string IDS { get; set; }

        /// <summary>
        /// 从表id
        /// </summary>
        public string ID { get; set; }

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
        /// TICKET单号
        /// </summary>
        public string CTICKETCODE { get; set; }

        /// <summary>
        /// 已扫描数量
        /// </summary>
        public decimal YJsl { get; set; }

        /// <summary>
        /// 剩余可扫描数量
        /// </summary>
        public Nullable<decimal> SYnum { get; set; }
    }
}
