using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// OTYPE is a non-nullable decimal here but nullable in V_PDA_OutMixed_DList, so copying it
    /// from the detail view needs a null check.
    /// </summary>
    public class V_PDA_OutMixedList
    {

        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 拼合单号
        /// </summary>
        public string MIXEDCODE { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string ERPCODE { get; set; }

        /// <summary>
        /// 出库单类型
        /// </summary>
        public decimal OTYPE { get; set; }

        /// <summary>
        /// 出库单号
        /// </summary>
        public string OUTCTICKETCODE { get; set; }

        public string calias { get; set; }
        public string fg_cinvcode { get; set; }
        public Nullable<decimal> fg_qty { get; set; }
        /// <summary>
        /// 拼合状态
        /// </summary>
        public string flag_id { get; set; }
        public string flag_name { get; set; }
        /// <summary>
        /// 生产批号
        /// </summary>
        public string wo { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<System.DateTime> CREATERTIME { get; set; }

        /// <summary>
        /// This is a nullable int, unlike the decimal quantities.
        /// </summary>
        public Nullable<int> IQTY { get; set; }




    }
}
