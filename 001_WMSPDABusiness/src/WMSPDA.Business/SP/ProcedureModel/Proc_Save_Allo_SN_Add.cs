/*
 * Parameter model for Proc_Save_Allo_SN_Add. It sends a GUID, SN, material, a from and a to
 * position, P_Models, quantity, operator, date code and two reserved fields. It receives a string
 * errText and a string P_return_Value. All strings are NVarChar. The constructor sets the
 * procedure name and starts both outputs empty.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class Proc_Save_Allo_SN_Add : ProcedureBaseNew
    {
        public Proc_Save_Allo_SN_Add()
        {
            ProcedureName = "Proc_Save_Allo_SN_Add";
            errText = string.Empty;
            // Both outputs start as empty strings instead of null. errText allows 1000 characters,
            // and P_return_Value allows 200.
            P_return_Value = string.Empty;
        }
        /// <summary>
        /// 用于存储SN在WMS_Allo_Scan_Temp表中的GUID
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_Guid", ParamDirection = ParameterDirection.Input)]
        public string P_Guid { get; set; }

        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_SN", ParamDirection = ParameterDirection.Input)]
        public string P_SN { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_CinvCode", ParamDirection = ParameterDirection.Input)]
        public string P_CinvCode { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_PositionCode", ParamDirection = ParameterDirection.Input)]
        public string P_PositionCode { get; set; }

        /// <summary>
        /// The source and destination positions are separate 200-character inputs. Both are passed
        /// as given, with no comparison between them here.
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_ToPositionCode", ParamDirection = ParameterDirection.Input)]
        public string P_ToPositionCode { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_Models", ParamDirection = ParameterDirection.Input)]
        public string P_Models { get; set; }
        /// <summary>
        /// The quantity attribute gives Decimal with Size 20 but no precision or scale.
        /// </summary>
        [SqlType(Size = 20, SqlType = SqlDbType.Decimal, ParamName = "P_Qty", ParamDirection = ParameterDirection.Input)]
        public decimal P_Qty { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_DateCode", ParamDirection = ParameterDirection.Input)]
        public string P_DateCode { get; set; }
        /// <summary>
        /// The reserved fields are named P_ReservedFiled1 and P_ReservedFiled2. The database
        /// parameters are bound by these exact spellings.
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_ReservedFiled1", ParamDirection = ParameterDirection.Input)]
        public string P_ReservedFiled1 { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_ReservedFiled2", ParamDirection = ParameterDirection.Input)]
        public string P_ReservedFiled2 { get; set; }
        /// <summary>
        /// PROC_ERRORMSG 用于输出存储过程执行错误信息
        /// </summary>
        [SqlType(Size = 1000, SqlType = SqlDbType.NVarChar, ParamName = "errText", ParamDirection = ParameterDirection.Output)]
        public string errText { get; set; }//输出参数

        /// <summary>
        /// 成功或失败
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_return_Value", ParamDirection = ParameterDirection.Output)]
        public string P_return_Value { get; set; }//输出参数



    }
}
