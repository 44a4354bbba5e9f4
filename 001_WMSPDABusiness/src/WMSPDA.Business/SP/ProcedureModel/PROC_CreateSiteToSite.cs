/*
 * Describes PROC_CreateSiteToSite. It takes a container barcode, a start storage position, an end
 * storage position and the user. It returns a result value and a message through two Output
 * parameters, and the constructor sets only the procedure name.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    public class PROC_CreateSiteToSite: ProcedureBaseNew
    {
        public PROC_CreateSiteToSite()
        {
            ProcedureName = "PROC_CreateSiteToSite";
        }

        /// <summary>
        /// 容器条码
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_PalletCode", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_PalletCode { get; set; }
        /// <summary>
        /// 起点储位
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_FromSite", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_FromSite { get; set; }
        /// <summary>
        /// 终点储位
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_ToSite", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_ToSite { get; set; }
        /// <summary>
        /// 用户编码
        /// </summary>
        [SqlType(Size = 100, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_LoginUser", ParamDirection = System.Data.ParameterDirection.Input)]
        public string P_LoginUser { get; set; }
       
        /// <summary>
        /// The return value is NVarChar text of up to 50 characters, not an int, so callers compare
        /// it as a string.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_ReturnValue", ParamDirection = System.Data.ParameterDirection.Output)]
        public string P_ReturnValue { get; set; }
        /// <summary>
        /// An output message of up to 4000 characters. The constructor does not preset it, so it
        /// stays null until the procedure fills it.
        /// </summary>
        [SqlType(Size = 4000, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_ReturnMsg", ParamDirection = System.Data.ParameterDirection.Output)]
        public string P_ReturnMsg { get; set; }
    }
}
