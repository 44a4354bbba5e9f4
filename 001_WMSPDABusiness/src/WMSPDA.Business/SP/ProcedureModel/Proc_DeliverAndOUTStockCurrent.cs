/*
 * Wraps Proc_DeliverAndOUTStockCurrent, which its summary says ships a delivery or handover bill
 * and posts the outbound bill at the same time. An outbound bill id, the user and a GUID go in as
 * NVarChar. The only declared output is P_ReturnValue; there is no message parameter.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 发货/交接单并 实时出单
    /// </summary>
    public class Proc_DeliverAndOUTStockCurrent:ProcedureBase
    {
        public Proc_DeliverAndOUTStockCurrent()
        {
            this.ProcedureName = "Proc_DeliverAndOUTStockCurrent";
            P_ReturnValue = string.Empty;
        }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_OutBill_Id", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 发货出库单单据
        /// </summary>
        public string P_OutBill_Id { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 登录用户
        /// </summary>
        public string P_UserNo { get; set; }
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_Guid", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// GUID
        /// </summary>
        public string P_Guid { get; set; }

        /// <summary>
        /// The procedure writes this output as a Float. The property holds it as a string and
        /// starts out empty.
        /// </summary>
        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.Float, ParamName = "P_ReturnValue", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 描述
        /// </summary>
        public string P_ReturnValue { get; set; }    
    }
}
