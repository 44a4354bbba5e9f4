/*
 * Parameter model for a revoke call keyed by pallet code. It passes PalledCode and the operator,
 * and receives a string return value of up to 10 characters and a message of up to 2000.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class Proc_Revoke_TempInBill_D : ProcedureBase
    {
        public Proc_Revoke_TempInBill_D()
        {
            // The procedure invoked is Proc_RevokeInTempBill_D, which differs from this class's
            // name. Searching for the class name will not find the procedure.
            ProcedureName = "Proc_RevokeInTempBill_D";
            P_INFOTEXT = string.Empty;
            P_ReturnValue = string.Empty;

        }
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "PalledCode", ParamDirection = ParameterDirection.Input)]
        public string PalledCode { get; set; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }

        [SqlType(Size = 10, SqlType = SqlDbType.NVarChar, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        public string P_ReturnValue { get; set; }
        [SqlType(Size = 2000, SqlType = SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = ParameterDirection.Output)]
        public string P_INFOTEXT { get; set; }

    }
}
