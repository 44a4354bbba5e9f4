/*
 * Parameter model for Proc_SNReSet_LockorUnLock. It sends a GUID, position code, material code,
 * P_BZ, P_InAsnCode, the operator and two reserved fields. It receives two string outputs, errText
 * and P_return_Value. Every parameter, inputs and outputs alike, is declared NVarChar with size
 * 200, so any value longer than 200 characters exceeds its declared size. The constructor sets the
 * procedure name and clears both outputs.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class Proc_SNReSet_LockorUnLock : ProcedureBaseNew
    {
        public Proc_SNReSet_LockorUnLock()
        {
            ProcedureName = "Proc_SNReSet_LockorUnLock";
            errText = string.Empty;
            // Both outputs start as empty strings, so neither is null before the call.
            P_return_Value = string.Empty;
        }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_Guid", ParamDirection = ParameterDirection.Input)]
        public string P_Guid { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_Cpositioncode", ParamDirection = ParameterDirection.Input)]
        public string P_Cpositioncode { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_Cinvcode", ParamDirection = ParameterDirection.Input)]
        public string P_Cinvcode { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_BZ", ParamDirection = ParameterDirection.Input)]
        public string P_BZ { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_InAsnCode", ParamDirection = ParameterDirection.Input)]
        public string P_InAsnCode { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }
        /// <summary>
        /// The two reserved fields are declared with the same type and size as the other inputs.
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_ReServeField1", ParamDirection = ParameterDirection.Input)]
        public string P_ReServeField1 { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_ReServeField2", ParamDirection = ParameterDirection.Input)]
        public string P_ReServeField2 { get; set; }
        /// <summary>
        /// PROC_ERRORMSG 用于输出存储过程执行错误信息
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "errText", ParamDirection = ParameterDirection.Output)]
        public string errText { get; set; }//输出参数

        /// <summary>
        /// 成功或失败
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_return_Value", ParamDirection = ParameterDirection.Output)]
        public string P_return_Value { get; set; }//输出参数
    }
}
