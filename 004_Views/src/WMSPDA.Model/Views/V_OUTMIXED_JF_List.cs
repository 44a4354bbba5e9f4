/*
 * Plain property bag for one row of order and quantity fields; it holds no logic.
 */
using System;
namespace WMSPDA.Model
{
    public class V_OUTMIXED_JF_List
    {

        public Nullable<long> ROWNUM { get; set; }

        public string ERPCODE { get; set; }

        public decimal OTYPE { get; set; }

        public string OTYPENAME { get; set; }

        public decimal SUMQTY { get; set; }

        public decimal YMIXEDQTY { get; set; }

        /// <summary>
        /// Only WMIXEDQTY is nullable; the other quantities read 0 when unset.
        /// </summary>
        public Nullable<decimal> WMIXEDQTY { get; set; }

        public decimal KMIXEDQTY { get; set; }

        public decimal KJFQTY { get; set; }



    }




}
