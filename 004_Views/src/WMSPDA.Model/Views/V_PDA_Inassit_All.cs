/*
 * Plain property bag for one item line of a ticket, carrying item, position and quantity fields
 * with no logic.
 */
using System;

namespace WMSPDA.Model
{
    public class V_PDA_Inassit_All
    {
        /// <summary>
        /// 单号
        /// </summary>
        public string cticketcode { get; set; }

        //关键件
        public string OCRITICAL_PART { get; set; }

       
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public decimal inum { get; set; }
        public string cpositioncode { get; set; }
        public string cposition { get; set; }
 
        public decimal yjnum { get; set; }
        /// <summary>
        /// synum is the only nullable quantity here; inum and yjnum read 0 when unset.
        /// </summary>
        public Nullable<decimal> synum { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string cspecifications { get; set; }
        public string caccountid { get; set; }
    }
}
