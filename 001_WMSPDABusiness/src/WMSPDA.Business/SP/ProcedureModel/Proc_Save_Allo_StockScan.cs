/*
 * Parameter model for Proc_Save_Allo_StockScan. It sends a bill code, a detail-ID string,
 * material, from and to positions, SN, quantity, operator, P_BZ, two reserved fields and a date
 * code. It receives errText and a string P_return_Value. Every string parameter here, including
 * errText, is VarChar rather than NVarChar, so non-ASCII text in these fields is not held as
 * Unicode.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class Proc_Save_Allo_StockScan : ProcedureBaseNew
    {
        public Proc_Save_Allo_StockScan()
        {
            ProcedureName = "Proc_Save_Allo_StockScan";
            // Only P_return_Value is pre-filled here. errText is not initialised and stays null
            // until it is assigned.
            P_return_Value = string.Empty;

        }
        /// <summary>
        /// 获取本地库中存储的调拨单子表主键LineID
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_Allo_Code", ParamDirection = ParameterDirection.Input)]
        public string P_Allo_Code { get; set; }

        /// <summary>
        /// P_Allo_D_IDS carries all its IDs as one string of at most 200 characters, so a joined
        /// list has to fit within that length.
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_Allo_D_IDS", ParamDirection = ParameterDirection.Input)]
        public string P_Allo_D_IDS { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_CinvCode", ParamDirection = ParameterDirection.Input)]
        public string P_CinvCode { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_PositionCode", ParamDirection = ParameterDirection.Input)]
        public string P_PositionCode { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_ToPositionCode", ParamDirection = ParameterDirection.Input)]
        public string P_ToPositionCode { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_SN", ParamDirection = ParameterDirection.Input)]
        public string P_SN { get; set; }
        /// <summary>
        /// The quantity attribute gives Size 18 but no precision or scale.
        /// </summary>
        [SqlType(Size = 18, SqlType = SqlDbType.Decimal, ParamName = "P_Qty", ParamDirection = ParameterDirection.Input)]
        public decimal P_Qty { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_BZ", ParamDirection = ParameterDirection.Input)]
        public string P_BZ { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_ReservedFiled1", ParamDirection = ParameterDirection.Input)]
        public string P_ReservedFiled1 { get; set; }
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_ReservedFiled2", ParamDirection = ParameterDirection.Input)]
        public string P_ReservedFiled2 { get; set; }
        /// <summary>
        /// The date code is a plain 200-character string, so its format is up to the caller.
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_DateCode", ParamDirection = ParameterDirection.Input)]
        public string P_DateCode { get; set; }

        /// <summary>
        /// PROC_ERRORMSG 用于输出存储过程执行错误信息
        /// </summary>
        [SqlType(Size = 1000, SqlType = SqlDbType.VarChar, ParamName = "errText", ParamDirection = ParameterDirection.Output)]
        public string errText { get; set; }//输出参数

        /// <summary>
        /// 成功或失败
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.VarChar, ParamName = "P_return_Value", ParamDirection = ParameterDirection.Output)]
        public string P_return_Value { get; set; }//输出参数




    }
}
