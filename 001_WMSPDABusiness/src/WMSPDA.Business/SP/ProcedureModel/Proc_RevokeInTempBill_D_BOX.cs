/*
 * Parameter model for Proc_RevokeInTempBill_D_BOX. It takes a code passed as SNCODE and the
 * operator, and returns a string return value of up to 20 characters and a message of up to 2000.
 * The constructor sets the procedure name and starts both outputs as empty strings.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class Proc_RevokeInTempBill_D_BOX : ProcedureBase
    {
        public Proc_RevokeInTempBill_D_BOX()
        {
            ProcedureName = "Proc_RevokeInTempBill_D_BOX";
            P_INFOTEXT = string.Empty;
            P_ReturnValue = string.Empty;
        }
        [SqlType(Size = 100, SqlType = SqlDbType.NVarChar, ParamName = "SNCODE", ParamDirection = ParameterDirection.Input)]
        public string SNCODE { get; set; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }

        [SqlType(Size = 20, SqlType = SqlDbType.NVarChar, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        public string P_ReturnValue { get; set; }
        [SqlType(Size = 2000, SqlType = SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = ParameterDirection.Output)]
        public string P_INFOTEXT { get; set; }

    }
}
