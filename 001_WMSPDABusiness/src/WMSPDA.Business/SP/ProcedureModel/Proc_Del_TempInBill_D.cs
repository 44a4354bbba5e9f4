/*
 * Models Proc_Del_TempInBill_D, which deletes temporary inbound detail lines. The caller supplies
 * a container code, a comma-separated list of detail ids and the user. The result code and message
 * return through P_ReturnValue and P_INFOTEXT.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 删除临时入单明细
    /// </summary>
    public class Proc_Del_TempInBill_D:ProcedureBaseNew
    {
        public Proc_Del_TempInBill_D()
        {
            ProcedureName = "Proc_Del_TempInBill_D";
            P_INFOTEXT = "";
            P_ReturnValue = 0;
        }

        [SqlType(Size = 100, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_Code", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 容器编码
        /// </summary>
        public string P_Code { get; set; }



        /// <summary>
        /// The ids are joined with commas into one string of at most 100 characters, for example
        /// "12,15,31". A longer list does not fit the declared size.
        /// </summary>
        [SqlType(Size = 100, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_IDS", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 明细IDS 用,分隔
        /// </summary>
        public string P_IDS { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 登录用户
        /// </summary>
        public string P_UserNo { get; set; }

        /// <summary>
        /// Messages are limited to 500 characters.
        /// </summary>
        [SqlType(Size = 500, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 异常信息
        /// </summary>
        public string P_INFOTEXT { get; set; }

        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 执行结果
        /// </summary>
        public int P_ReturnValue { get; set; }
    }
}
