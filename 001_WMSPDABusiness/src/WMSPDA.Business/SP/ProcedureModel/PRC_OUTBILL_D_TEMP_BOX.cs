using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// Box-level twin of PRC_OUTBILL_D_TEMP. It has no P_Bncode, so the pallet field carries either
    /// a pallet or a box code.
    /// </summary>
    public class PRC_OUTBILL_D_TEMP_BOX : ProcedureBase
    {
        public PRC_OUTBILL_D_TEMP_BOX()
        {
            // ProcedureName must match the database procedure exactly.
            ProcedureName = "PRC_OUTBILL_D_TEMP_BOX";
        }

        /// <summary>
        /// ERP单号
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_ERPCode", ParamDirection = ParameterDirection.Input)]
        public string P_ERPCode { get; set; }

        /// <summary>
        /// 出库单号
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_OutBillCode", ParamDirection = ParameterDirection.Input)]
        public string P_OutBillCode { get; set; }

        /// <summary>
        /// 托盘码/箱码
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PALLETCODE", ParamDirection = ParameterDirection.Input)]
        public string P_PALLETCODE { get; set; }

        /// <summary>
        /// 料号
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Cinvcode", ParamDirection = ParameterDirection.Input)]
        public string P_Cinvcode { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [SqlType(SqlType = SqlDbType.Decimal, ParamName = "P_Qty", ParamDirection = ParameterDirection.Input)]
        public decimal P_Qty { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }

        /// <summary>
        /// 类型：SAVE 保存，COMPLETE 完成
        /// </summary>
        [SqlType(Size = 20, SqlType = SqlDbType.NVarChar, ParamName = "P_Type", ParamDirection = ParameterDirection.Input)]
        public string P_Type { get; set; }
    }
}
