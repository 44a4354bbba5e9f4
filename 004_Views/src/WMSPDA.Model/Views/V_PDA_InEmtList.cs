using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// qty defaults to 0 when unset, while iquantity and Surplusqty may be null. Any arithmetic on
    /// these quantities needs a null check first.
    /// </summary>
    public class V_PDA_InEmtList
    {
        /// <summary>
        /// 状态
        /// </summary>
        public string STATUSNAME { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string cstatus { get; set; }

        public string cerpcodeline { get; set; }
  
        /// <summary>
        /// This is a nullable int, so test HasValue before use.
        /// </summary>
        public Nullable<int> LineID { get; set; }


        /// <summary>
        /// ID
        /// </summary>
        public string ids { get; set; }

        /// <summary>
        /// 物料代码
        /// </summary>
        public string cinvcode { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string cticketcode { get; set; }

        /// <summary>
        /// 扫描的数量
        /// </summary>
        public decimal qty { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string userno { get; set; }

        /// <summary>
        ///需求数量
        /// </summary>
        public Nullable<decimal> iquantity { get; set; }

        /// <summary>
        /// 剩余可扫描数量
        /// </summary>
        public Nullable<decimal> Surplusqty { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string WORKTYPE { get; set; }


        public string cerpcode { get; set; }



    }
}
