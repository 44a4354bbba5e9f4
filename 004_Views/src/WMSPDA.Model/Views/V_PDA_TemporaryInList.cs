namespace WMSPDA.Model
{
    /// <summary>
    /// itype is a string here but a decimal in V_PDA_TemporaryOutList, so code shared between the
    /// two lists must convert it. cstatus is also a string.
    /// </summary>
    public class V_PDA_TemporaryInList
    {

        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string cerpcode { get; set; }

        /// <summary>
        /// 单据号
        /// </summary>
        public string cticketcode { get; set; }

        /// <summary>
        /// 状态号
        /// </summary>
        public string cstatus { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string itype { get; set; }

        /// <summary>
        /// 单据类型名
        /// </summary>
        public string typename { get; set; }

        /// <summary>
        /// 状态名
        /// </summary>
        public string statusname { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        public string ccreateownercode { get; set; }


    }
}
