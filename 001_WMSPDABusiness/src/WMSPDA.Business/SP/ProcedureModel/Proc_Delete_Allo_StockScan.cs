/*
 * Describes Proc_Delete_Allo_StockScan, which its summary says deletes temporary stock. A scan id
 * and the user go in. errText and P_return_Value come back, both as NVarChar text.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 删除临时库存
    /// </summary>
    public class Proc_Delete_Allo_StockScan : ProcedureBaseNew
    {
        #region Defination
        public Proc_Delete_Allo_StockScan()
        {
            this.ProcedureName = "Proc_Delete_Allo_StockScan";
            // Both outputs are preset to "", so neither is null before the call.
            this.errText = string.Empty;
            this.P_return_Value = string.Empty;
        }

        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_Scan_ID", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_Scan_ID { get; set; }

        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_UserNo { get; set; }

        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "errText", ParamDirection = System.Data.ParameterDirection.Output)]
        public string errText { get; set; }

        /// <summary>
        /// The return value is text of up to 200 characters, not an int, so callers compare it as a
        /// string.
        /// </summary>
        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_return_Value", ParamDirection = System.Data.ParameterDirection.Output)]
        public string P_return_Value { get; set; }

        #endregion
    }
}
