/*
 * Wraps Proc_PDA_TemporaryInComplete, which is called with one record id and the user and answers
 * with an int result and a message. Proc_PDA_TemporaryOutComplete declares the same four
 * parameters, so only the procedure name set here tells the two apart.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    public class Proc_PDA_TemporaryInComplete : ProcedureBaseNew
    {
        public Proc_PDA_TemporaryInComplete()
        {
            this.ProcedureName = "Proc_PDA_TemporaryInComplete";
            P_INFOTEXT = "";
            P_ReturnValue = 0;
        }

        /// <summary>
        /// The id goes as text of up to 50 characters, so a numeric id is converted to a string
        /// first; for example, 42 becomes "42".
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_ID", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// ID
        /// </summary>
        public string P_ID { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 用户编码
        /// </summary>
        public string P_UserNo { get; set; }

        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 执行结果
        /// </summary>
        public int P_ReturnValue { get; set; }

        [SqlType(Size = 4000, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 异常信息
        /// </summary>
        public string P_INFOTEXT { get; set; }

    }
}
