/*
 * Plain property bag for one item line of a ticket, with no logic.
 */
using System;

namespace WMSPDA.Model
{
    public class V_PDA_QueryINASND
    {
        /// <summary>
        /// 单号
        /// </summary>
        public string cticketcode { get; set; }
        
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        /// <summary>
        /// inum and synum may be null, while yjnum always holds a value, 0 when unset.
        /// </summary>
        public Nullable<decimal> inum { get; set; }
        public decimal yjnum { get; set; }
        public Nullable<decimal> synum { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string cspecifications { get; set; }
    }
}
