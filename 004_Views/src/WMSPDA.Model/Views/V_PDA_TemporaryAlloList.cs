using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// cstatus is a nullable int here but a string in V_PDA_TemporaryInList and
    /// V_PDA_TemporaryOutList, so status values cannot be copied across without conversion.
    /// </summary>
    public class V_PDA_TemporaryAlloList
    {

        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 库位编码
        /// </summary>
        public string cpositioncode { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string cinvcode { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string cinvname { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public Nullable<decimal> iqty { get; set; }

        /// <summary>
        /// 托盘号
        /// </summary>
        public string palletcode { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public Nullable<int> cstatus { get; set; }


    }
}
