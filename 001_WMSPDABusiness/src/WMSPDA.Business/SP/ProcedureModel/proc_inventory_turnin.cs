/*
 * Models proc_inventory_turnin, which its constructor comment says submits a stocktaking sheet. An
 * id, the user and two reserve fields go in as NVarChar of up to 200 characters each. pRetCode and
 * pRetMsg come back as the int result and the message.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    public class proc_inventory_turnin:ProcedureBaseNew
    {
        /// <summary>
        /// 上交盘点单
        /// </summary>
        public proc_inventory_turnin()
        {
            this.ProcedureName = "proc_inventory_turnin";
            // The outputs start at 0 and "", so they hold defined values before the call.
            pRetCode = 0;
            pRetMsg = "";
        }

        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "pID", ParamDirection = System.Data.ParameterDirection.Input)]
        public string pID { get; set; }

        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "pUserNo ", ParamDirection = System.Data.ParameterDirection.Input)]
        public string pUserNo { get; set; }

        /// <summary>
        /// pReserveField1 and pReserveField2 each carry up to 200 characters of text, and this
        /// model gives them no fixed content.
        /// </summary>
        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "pReserveField1  ", ParamDirection = System.Data.ParameterDirection.Input)]
        public string pReserveField1 { get; set; }

        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "pReserveField2", ParamDirection = System.Data.ParameterDirection.Input)]
        public string pReserveField2 { get; set; }

        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "pRetMsg", ParamDirection = System.Data.ParameterDirection.Output)]
        public string pRetMsg { get; set; }

        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.Int, ParamName = "pRetCode", ParamDirection = System.Data.ParameterDirection.Output)]
        public int pRetCode { get; set; }

    }
}
