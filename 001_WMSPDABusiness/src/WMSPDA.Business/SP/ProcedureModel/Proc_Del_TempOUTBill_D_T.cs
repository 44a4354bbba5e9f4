/*
 * Maps Proc_Del_TempOUTBill_D_T, which its summary says deletes temporary details and stock during
 * allocation or picking. Only a comma-separated list of outbound bill ids goes in; no user is
 * passed. An int result and a message come back.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 分配或捡货删除临时明细和库存
    /// </summary>
    public class Proc_Del_TempOUTBill_D_T : ProcedureBaseNew
    {
        public Proc_Del_TempOUTBill_D_T()
        {
            this.ProcedureName = "Proc_Del_TempOUTBill_D_T";
            P_INFOTEXT = "";
            P_ReturnValue = 0;
        }

        /// <summary>
        /// Several ids share one 100-character string, such as "101,102".
        /// </summary>
        [SqlType(Size = 100, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_IDS", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 出库单IDS用,分隔
        /// </summary>
        public string P_IDS { get; set; }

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
