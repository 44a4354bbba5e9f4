/*
 * Maps the inputs and outputs of PROC_CreateDispatch, which its summary describes as generating a
 * dispatch order straight through. A type code, start and end storage positions, a package number,
 * a source code and the user go in as NVarChar values of up to 50 characters each. An int return
 * value and an error text come back through the two Output properties. The constructor presets
 * neither output.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 穿透生成派车单
    /// </summary>
  public class PROC_CreateDispatch : ProcedureBaseNew
    {
        public PROC_CreateDispatch()
        {
            ProcedureName = "PROC_CreateDispatch";
        }

        /// <summary>
        /// The property is P_TYpe but the parameter name is P_TYPE. The procedure sees the
        /// ParamName, not the property name.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_TYPE", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 2 商品 3 包材 20 异常
        /// </summary>
        public string P_TYpe { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_BeginSiteCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 起点储位
        /// </summary>
        public string P_BeginSiteCode { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_EndSiteCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 终点储位
        /// </summary>
        public string P_EndSiteCode { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_PackageNO", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 包装箱号
        /// </summary>
        public string P_PackageNO { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_SourceCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 来源编码
        /// </summary>
        public string P_SourceCode { get; set; }

        /// <summary>
        /// Property P_UserNo is sent under the parameter name P_LoginUser, so renaming the property
        /// does not change what the procedure receives.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_LoginUser", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 登录用户
        /// </summary>
        public string P_UserNo { get; set; }

        /// <summary>
        /// An int left at 0 until a call fills it, because the constructor does not set it.
        /// </summary>
        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.Int, ParamName = "P_return_Value", ParamDirection = System.Data.ParameterDirection.Output)]
        public int P_Return_Value { get; set; }

        [SqlType(Size = 2000, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "errText", ParamDirection = System.Data.ParameterDirection.Output)]
        public string ErrText { get; set; }

    }
}
