/*
 * Describes Proc_oubillDeliverDebit_D. It takes a P_Inasn_id value and the user and returns a
 * single text output, P_AllocateNo, of up to 4000 characters.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    public class Proc_oubillDeliverDebit_D:ProcedureBaseNew
    {
        public Proc_oubillDeliverDebit_D()
        {
            ProcedureName = "Proc_oubillDeliverDebit_D";
            // The only output. It is preset to "", so it is not null before the call.
            P_AllocateNo = "";
        }
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_Inasn_id", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_Inasn_id { get; set; }
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_UserNo { get; set; }
        [SqlType(Size = 4000, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_AllocateNo", ParamDirection = System.Data.ParameterDirection.Output)]
        public string P_AllocateNo { get; set; }
    }
}
