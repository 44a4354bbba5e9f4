/*
 * Describes the inputs and outputs of the PRC_OutMixed_D_Delete stored procedure. Each property's
 * SqlType attribute gives the database parameter name, type, size and direction, and the
 * constructor sets the procedure name and pre-fills the return value.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class PRC_OutMixed_D_Delete : ProcedureBase
    {
        public PRC_OutMixed_D_Delete()
        {
            ProcedureName = "PRC_OutMixed_D_Delete";
            // The output return value starts as an empty string rather than null, so it can be
            // read before the call without a null check.
            P_ReturnValue = string.Empty;
        }
        /// <summary>
        /// 合并出库单子表主键
        /// </summary>
        [SqlType(Size = 100, SqlType = SqlDbType.VarChar, ParamName = "P_OutMixed_IDS", ParamDirection = ParameterDirection.Input)]
        public string P_OutMixed_IDS { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.VarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }
        [SqlType(Size = 50, SqlType = SqlDbType.VarChar, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        public string P_ReturnValue { get; set; }
        [SqlType(Size = 1000, SqlType = SqlDbType.NVarChar, ParamName = "INFOTEXT", ParamDirection = ParameterDirection.Output)]
        public string INFOTEXT { get; set; }
    }
}
