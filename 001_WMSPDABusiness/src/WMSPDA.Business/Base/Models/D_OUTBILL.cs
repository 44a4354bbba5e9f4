using System;

namespace WMSPDA.Business.Base.Models
{
   /// <summary>
   /// Plain data holder with no logic; dindate is a non-nullable DateTime, so it stays
   /// DateTime.MinValue when nothing assigns it.
   /// </summary>
   public class D_OUTBILL
    {

        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        public string cticketcode { get; set; }

        public string cerpcode { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string otypename { get; set; }
        /// <summary>
        /// 单据类型id
        /// </summary>
        public string otypeid { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime dindate { get; set; }

        /// <summary>
        /// 状态id
        /// </summary>
        public string cstatus { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string cstatusname { get; set; }
        /// <summary>
        /// 托盘码
        /// </summary>
        public string palletcode { get; set; }

    }
}
