using System;

namespace WMSPDA.Model
{
   /// <summary>
   /// The scanned quantity is YJnum here, YJsl in V_PDA_ALLOCATE_EditShow and Yjsl in
   /// V_ScanInAllocateInfo, so any name-based mapping must match each class. YJnum defaults to 0
   /// when unset, while SYnum may be null.
   /// </summary>
   public class V_PDA_Allocate_D
    {

        /// <summary>
        /// 物料编码
        /// </summary>
        public string CINVCODE { get; set; }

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
        public decimal YJnum { get; set; }

        /// <summary>
        /// 源库位
        /// </summary>
        public string CPOSITIONCODE { get; set; }

        /// <summary>
        /// 目标库位
        /// </summary>
        public string CTOPOSITIONCODE { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string CINVNAME { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        ///IDS
        /// </summary>
        public string IDS { get; set; }

        /// <summary>
        /// 是否为关键件（1:是 0:否）
        /// </summary>
        public string CRITICAL_PART { get; set; }
   
        /// <summary>
        /// 剩余可扫描数量
        /// </summary>
        public Nullable<decimal> SYnum { get; set; }



    }
}
