/*
 * Wraps Proc_CheckErpCodeAndSaveOutMix. Its summary says it checks whether an ERP number matches
 * one WMS document, returns that document's id, and creates a mixed-type outbound document. The
 * inputs are the ERP number, the user code and a GUID, all as VarChar. Results come back in
 * P_ReturnValue and INFOTEXT.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 查询erp单号是否对应wms一条单据，返回单据id与
    /// 新建多类型出单单据
    /// </summary>
    public class Proc_CheckErpCodeAndSaveOutMix:ProcedureBase
    {
        public Proc_CheckErpCodeAndSaveOutMix()
        {
            this.ProcedureName = "Proc_CheckErpCodeAndSaveOutMix";
            // Only P_ReturnValue is preset to an empty string. INFOTEXT stays null until the
            // procedure fills it.
            P_ReturnValue = "";
        }

        /// <summary>
        /// VarChar rather than NVarChar, so the ERP number goes as non-Unicode text of at most 100
        /// characters.
        /// </summary>
        [SqlType(Size = 100, SqlType = System.Data.SqlDbType.VarChar, ParamName = "P_ErpCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// erp单号
        /// </summary>
        public string P_ErpCode { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.VarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 用户编码
        /// </summary>
        public string P_UserNo { get; set; }
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.VarChar, ParamName = "P_GUID", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 用户guid
        /// </summary>
        public string P_GUID { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.VarChar, ParamName = "P_ReturnValue", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 描述
        /// </summary>
        public string P_ReturnValue { get; set; }

        [SqlType(Size = 1000, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "INFOTEXT", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 异常信息
        /// </summary>
        public string INFOTEXT { get; set; }
    }
}
