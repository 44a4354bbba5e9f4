/*
 * Models Proc_OutBill_Allocate, which its summary says allocates a newly created outbound bill.
 * The caller passes the bill's ticket number and the user. The procedure returns an int result, an
 * outbound bill code, an allocation code and a message of up to 4000 characters, so one call
 * yields both document codes.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 对新建出单单据进行分配
    /// </summary>
    public class Proc_OutBill_Allocate : ProcedureBaseNew
    {
        public Proc_OutBill_Allocate()
        {
            ProcedureName = "Proc_OutBill_Allocate";
            P_INFOTEXT = "";
            P_ReturnValue = 0;
        }

        /// <summary>
        /// Identifies the bill by its ticket number, not by an id, within 50 characters.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_OutAsnCTICKETCODE", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 出单单据号
        /// </summary>
        public string P_OutAsnCTICKETCODE { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 登录用户
        /// </summary>
        public string P_UserNo { get; set; }

        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = System.Data.ParameterDirection.Output)]
        public int P_ReturnValue { get; set; }

        /// <summary>
        /// Neither code output is preset, so both remain null until the procedure assigns them.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_OutBillCTCode", ParamDirection = System.Data.ParameterDirection.Output)]
        public string P_OutBillCTCode { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_AllocateCTCode", ParamDirection = System.Data.ParameterDirection.Output)]
        public string P_AllocateCTCode { get; set; }

        [SqlType(Size = 4000, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = System.Data.ParameterDirection.Output)]
        public string P_INFOTEXT { get; set; }

    }
}
