using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// 领料拼合（叫料拼合）查询
    /// </summary>
    public class V_PDA_OutMixed_DList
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
        public Nullable<decimal> OTYPE { get; set; }

        /// <summary>
        /// 出库单号
        /// </summary>
        public string OUTCTICKETCODE { get; set; }

        /// <summary>
        /// flag_name and MixStatusName share one label, as do outmixed_dCstatusName and
        /// outmixed_dCstatus, so bind each by its member name. OTYPE is nullable here but not in
        /// V_PDA_OutMixedList.
        /// </summary>
        public string calias { get; set; }
        public string fg_cinvcode { get; set; }
        /// <summary>
        /// This is a nullable decimal, while QTY is a non-nullable decimal and IQTY a nullable int.
        /// Comparing fg_qty, QTY and IQTY needs null checks and a conversion of IQTY to decimal.
        /// </summary>
        public Nullable<decimal> fg_qty { get; set; }
        /// <summary>
        /// 拼合状态
        /// </summary>
        public string flag_id { get; set; }
        /// <summary>
        /// 状态名称
        /// </summary>
        public string flag_name { get; set; }


        /// <summary>
        /// 从表ID
        /// </summary>
        public string IDS { get; set; }
        /// <summary>
        /// 物料编码
        /// </summary>
        public string CINVCODE { get; set; }
        /// <summary>
        /// 物料名称
        /// </summary>
        public string CINVNAME { get; set; }
        /// <summary>
        /// 物料条码
        /// </summary>
        public string CINVBARCODE { get; set; }
        /// <summary>
        /// 物料数量
        /// </summary>
        public decimal QTY { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string CSTATUS { get; set; }
        /// <summary>
        /// 状态名称
        /// </summary>
        public string MixStatusName { get; set; }
        /// <summary>
        /// agv路线
        /// </summary>
        public string AGVSite { get; set; }
        /// <summary>
        /// 生产批号
        /// </summary>
        public string wo { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<System.DateTime> CREATERTIME { get; set; }

        /// <summary>
        /// 出库类型名
        /// </summary>
        public string outmixed_dCstatusName { get; set; }

        /// <summary>
        /// 出库类型名
        /// </summary>
        public string outmixed_dCstatus { get; set; }

        /// <summary>
        /// 应拼合数
        /// </summary>
        public Nullable<int> IQTY { get; set; }


    }
}
