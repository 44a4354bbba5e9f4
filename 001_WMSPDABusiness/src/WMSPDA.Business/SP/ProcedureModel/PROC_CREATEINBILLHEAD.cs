/*
 * Describes the parameters of the stored procedure PROC_CREATEINBILLHEAD, which its summary says
 * updates the arrival registration header. The caller fills the five input properties. errText and
 * P_return_Value are marked Output and are meant to carry the procedure's result and message back.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 更新到货登记表头
    /// </summary>
    public class PROC_CREATEINBILLHEAD : ProcedureBase
    {
        #region Defination
        public PROC_CREATEINBILLHEAD()
        {
            this.ProcedureName = "PROC_CREATEINBILLHEAD";
            // Both outputs start as empty strings rather than null, so reading them before a call
            // gives "" instead of a null reference.
            this.errText = string.Empty;
            this.P_return_Value = string.Empty;
        }
        /// <summary>
        /// 登录用户
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "LoginUser", ParamDirection = System.Data.ParameterDirection.Input)]
        public string LoginUser { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_Inasn_id", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_Inasn_id { get; set; }

        /// <summary>
        /// Holds at most 50 characters, passed as one NVarChar value however many ids the text
        /// names.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_Inassit_ids", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_Inassit_ids { get; set; }

        [SqlType(Size = 100, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_CTICKETCODE", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_CTICKETCODE { get; set; }

        [SqlType(Size = 100, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_IAsnLine", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_IAsnLine { get; set; }

        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.Int, ParamName = "P_return_Value", ParamDirection = System.Data.ParameterDirection.Output)]
        public string P_return_Value { get; set; }

        /// <summary>
        /// The message must fit in 1500 characters, the declared size of this output.
        /// </summary>
        [SqlType(Size = 1500, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "errText", ParamDirection = System.Data.ParameterDirection.Output)]
        public string errText { get; set; }
        #endregion
    }
}
