/*
 * Defines the parameters for Proc_CreateRGVCommandManually, which its summary says pushes an RGV
 * command. Lane, position, command type and area go as NVarChar codes of up to 10 characters,
 * together with the container barcode and the user. The procedure reports an int result in
 * P_ReturnValue and text of up to 2000 characters in P_INFOTEXT. The constructor presets both
 * outputs.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// RGV指令推送
    /// </summary>
    public class Proc_CreateRGVCommandManually:ProcedureBaseNew
    {
        public Proc_CreateRGVCommandManually()
        {
            this.ProcedureName = "Proc_CreateRGVCommandManually";
            // Outputs start at "" and 0, so both hold defined values before the call writes them.
            P_INFOTEXT ="";
            P_ReturnValue = 0;
        }
        /// <summary>
        /// Numeric ids travel as text of at most 10 characters. When the comment's default applies,
        /// the lane id is written as "0".
        /// </summary>
        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_LineId", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 巷道ID,如果移库指定的 则巷道ID为源巷道ID，其他情况默认为0
        /// </summary>
        public string P_LineId { get; set; }

        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_SiteId", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 储位ID,如果移库指定的 则库位ID为源库位ID，其他情况默认为0
        /// </summary>
        public string P_SiteId { get; set; }

        /// <summary>
        /// The type is a string code. Per the comment, "3" selects a move and codes from 150 to 180
        /// mark exceptions. Every code must fit in 10 characters.
        /// </summary>
        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_Type", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 1 上架 2，下架，3 移库  4  前进 5 后退 6 预定 8=复位指令，其他：150-180 异常 
        /// </summary>
        public string P_Type { get; set; }

        /// <summary>
        /// The area code is passed like the other codes, as text of up to 10 characters.
        /// </summary>
        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_AreaId", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 区域代码  - 触发类型，指令要取，根据设备状态，暂未用
        /// </summary>
        public string P_AreaId { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_PalletCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 容器条码 -
        /// </summary>
        public string P_PalletCode { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 登录用户
        /// </summary>
        public string P_UserNo { get; set; }

        [SqlType(Size = 2000, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 异常信息
        /// </summary>
        public string P_INFOTEXT { get; set; }

        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 执行结果
        /// </summary>
        public int P_ReturnValue { get; set; }

    }
}
