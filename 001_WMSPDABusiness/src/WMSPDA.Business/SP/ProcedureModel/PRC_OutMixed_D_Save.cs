using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// Parameter model for PRC_OutMixed_D_Save. All four inputs are nvarchar(50), including the
    /// mixed-bill key, and no outputs are declared.
    /// </summary>
    public class PRC_OutMixed_D_Save : ProcedureBase
    {
        public PRC_OutMixed_D_Save()
        {
            // ProcedureName must match the database procedure exactly.
            ProcedureName = "PRC_OutMixed_D_Save";
        }

        /// <summary>
        /// 出库配料单主键
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_OutMixedID", ParamDirection = ParameterDirection.Input)]
        public string P_OutMixedID { get; set; }

        /// <summary>
        /// 托盘码
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PalletCode", ParamDirection = ParameterDirection.Input)]
        public string P_PalletCode { get; set; }

        /// <summary>
        /// AGV站点
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_AgvSite", ParamDirection = ParameterDirection.Input)]
        public string P_AgvSite { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }
    }
}
