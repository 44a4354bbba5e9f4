/*
 * Parameter model for PROC_QuickMixedCallCar. It passes a pallet code and the operator as NVarChar
 * inputs, and receives an integer return value plus a message of up to 1500 characters.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class PROC_QuickMixedCallCar : ProcedureBaseNew
    {
        public PROC_QuickMixedCallCar()
        {
            ProcedureName = "PROC_QuickMixedCallCar";
            P_INFOTEXT = string.Empty;
            // Both outputs are given starting values, 0 and empty, so neither is unset before the
            // procedure runs.
            P_ReturnValue = 0;
        }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PalletCode", ParamDirection = ParameterDirection.Input)]
        public string P_PalletCode { get; set; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 操作人
        ///</summary>
        public string P_UserNo { set; get; }

        [SqlType(Size = 10, SqlType = SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 返回值
        ///</summary>
        public int P_ReturnValue { set; get; }

        [SqlType(Size = 1500, SqlType = SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 错误消息
        ///</summary>
        public string P_INFOTEXT { set; get; }
    }
}
