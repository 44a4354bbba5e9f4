namespace WMSPDA.Model
{
    /// <summary>
    /// 快捷拼合备货规则
    /// </summary>
    public class V_QuickMIXED
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 从表主键
        /// </summary>
        public string ids { get; set; }

        /// <summary>
        /// ERP单号
        /// </summary>
        public string CERPCODE { get; set; }

        /// <summary>
        /// MES拼合的唯一编码
        /// </summary>
        public string CTICKETCODE { get; set; }

        /// <summary>
        /// 物料托数
        /// </summary>
        public string PALLETCODE { get; set; }

        /// <summary>
        /// 物料数量
        /// </summary>
        public decimal QTY { get; set; }

        /// <summary>
        /// PLC接口目标库位编码
        /// </summary>
        public string CPOSITIONCODE { get; set; }

        /// <summary>
        /// PLC接口目标库存名称
        /// </summary>
        public string CPOSITION { get; set; }

        /// <summary>
        /// 物料条码
        /// </summary>
        public string CINVBARCODE { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string CINVCODE { get; set; }

        /// <summary>
        /// 物料名称 
        /// </summary>
        public string CINVNAME { get; set; }

        /// <summary>
        /// 出库类型
        /// </summary>
        public decimal OTYPE { get; set; }

        /// <summary>
        /// 出库类用名
        /// </summary>
        public string OTYPENAME { get; set; }
    }
}
