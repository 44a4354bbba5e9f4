using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// Parameter model for PRC_OUTBILLQuickPick. It takes a pallet code and user, and returns a
    /// message of up to 1500 characters plus an int result.
    /// </summary>
    public class PRC_OUTBILLQuickPick : ProcedureBaseNew
    {
        public PRC_OUTBILLQuickPick()
        {
            ProcedureName = "PRC_OUTBILLQuickPick";
            P_INFOTEXT = string.Empty;
            // The int result reads 0 until the procedure sets it.
            P_Return_Value = 0;
        }

        /// <summary>
        /// 托盘码
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PALLETCODE", ParamDirection = ParameterDirection.Input)]
        public string P_PALLETCODE { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        [SqlType(Size = 1500, SqlType = SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = ParameterDirection.Output)]
        public string P_INFOTEXT { get; set; }

        /// <summary>
        /// 返回值
        /// </summary>
        [SqlType(Size = 10, SqlType = SqlDbType.Int, ParamName = "P_Return_Value", ParamDirection = ParameterDirection.Output)]
        public int P_Return_Value { get; set; }
    }
}
