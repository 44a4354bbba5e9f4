using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// DCREATETIME is a string, so dates arrive preformatted and sort as text, not as dates.
    /// SPECIAL is a nullable decimal while CRITICAL_PART is a string, so each needs its own
    /// comparison.
    /// </summary>
    public class V_PDA_AllocateList
    {

            /// <summary>
            /// 移库单号
            /// </summary>
            public string CTICKETCODE { get; set; }

            /// <summary>
            /// ERP单号
            /// </summary>
            public string CERPCODE { get; set; }

            /// <summary>
            /// 业务员
            /// </summary>
            public string COPERATORNAME { get; set; }

            /// <summary>
            /// 创建人
            /// </summary>
            public string CCREATEOWNERCODE { get; set; }

            /// <summary>
            /// 创建时间
            /// </summary>
            public string DCREATETIME { get; set; }

            /// <summary>
            /// 单据状态
            /// </summary>
            public string FLAG_NAME { get; set; }

            /// <summary>
            /// 出库单类型
            /// </summary>
            public string ALLOTYPE { get; set; }

            /// <summary>
            /// 是否加急
            /// </summary>
            public Nullable<decimal> SPECIAL { get; set; }

            /// <summary>
            /// 是否关键件
            /// </summary>
            public string CRITICAL_PART { get; set; }

            /// <summary>
            /// 物料编码
            /// </summary>
            public string CINVCODE { get; set; }


    }
}
