using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// Here ids is the row key and id the bill key. iquantity and qty are both nullable, unlike
    /// V_PDA_TemporaryOutItems, where iquantity defaults to 0.
    /// </summary>
    public class V_PDA_TemporaryInItems
    {

        /// <summary>
        /// 主键
        /// </summary>
        public string ids { get; set; }

        /// <summary>
        /// 单据号主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string cerpcode { get; set; }

        /// <summary>
        /// 移动单号
        /// </summary>
        public string cticketcode { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string cinvcode { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string cinvname { get; set; }

        /// <summary>
        /// 应移动数量
        /// </summary>
        public Nullable<decimal> iquantity { get; set; }

        public string cerpcodeline { get; set; }

        public Nullable<int> LineID { get; set; }

        public Nullable<decimal> qty { get; set; }





    }
}
