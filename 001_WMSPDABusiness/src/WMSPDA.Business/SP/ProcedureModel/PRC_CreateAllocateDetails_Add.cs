using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// Parameter model for PRC_CreateAllocateDetails_Add. Each attributed property binds to the
    /// parameter named in its attribute.
    /// </summary>
    public class PRC_CreateAllocateDetails_Add : ProcedureBaseNew
    {
        public PRC_CreateAllocateDetails_Add()
        {
            ProcedureName = "PRC_CreateAllocateDetails_Add";
            // Outputs start as empty strings, so reading them before the call gives an empty
            // string rather than null. P_ReturnValue is a string here, while PRC_OUTBILLQuickPick
            // uses an int.
            INFOTEXT = string.Empty;
            P_ReturnValue = string.Empty;
        }

        /// <summary>
        /// 原储位
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PostionFrom", ParamDirection = ParameterDirection.Input)]
        public string P_PostionFrom { get; set; }

        /// <summary>
        /// 目标储位
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PostionTo", ParamDirection = ParameterDirection.Input)]
        public string P_PostionTo { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        [SqlType(Size = 1000, SqlType = SqlDbType.NVarChar, ParamName = "INFOTEXT", ParamDirection = ParameterDirection.Output)]
        public string INFOTEXT { get; set; }

        /// <summary>
        /// 返回值
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        public string P_ReturnValue { get; set; }
    }
}
