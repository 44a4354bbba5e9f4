/*
 * Parameter model for PRC_OutMixed_MoveCinvcodeToDestination. It sends one mixed-outbound ID, a
 * colon-terminated list of further IDs, the current station, a mode flag and the operator. It
 * receives a string return value and a message text. Each property's SqlType attribute supplies
 * the database parameter name, type, size and direction. The ID list is declared up to 2000
 * VarChar characters, against 50 for the other strings.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class PRC_OutMixed_MoveCinvcodeToDestination : ProcedureBase
    {
        public PRC_OutMixed_MoveCinvcodeToDestination()
        {
            ProcedureName = "PRC_OutMixed_MoveCinvcodeToDestination";
            // Pre-filling the output with an empty string means it is not null when the object is
            // first built. INFOTEXT is left unset.
            P_ReturnValue = string.Empty;
        }
        /// <summary>
        /// ID
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.VarChar, ParamName = "P_OUTMixed_ID", ParamDirection = ParameterDirection.Input)]
        public string P_OUTMixed_ID { get; set; }
        /// <summary>
        /// ID1：ID2：ID3：
        /// 只能以半角冒号结尾，不可以为空
        /// 最多支持32组ID
        /// ID1：ID2：ID3：以为例，最终获取的ID为1 2 3
        /// </summary>
        [SqlType(Size = 2000, SqlType = SqlDbType.VarChar, ParamName = "P_OUTMixed_IDS", ParamDirection = ParameterDirection.Input)]
        public string P_OUTMixed_IDS { get; set; }

        /// <summary>
        /// 当前机台
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.VarChar, ParamName = "P_EndSite", ParamDirection = ParameterDirection.Input)]
        public string P_EndSite { get; set; }

        /// <summary>
        /// 0表示相同料号直接下一步，1表示相同批号直接下一步
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.Int, ParamName = "P_Value", ParamDirection = ParameterDirection.Input)]
        public int P_Value { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.VarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo { get; set; }
        [SqlType(Size = 50, SqlType = SqlDbType.VarChar, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        public string P_ReturnValue { get; set; }
        /// <summary>
        /// INFOTEXT is the only parameter here declared as NVarChar, so unlike the VarChar inputs
        /// it can hold non-ASCII message text, up to 1000 characters.
        /// </summary>
        [SqlType(Size = 1000, SqlType = SqlDbType.NVarChar, ParamName = "INFOTEXT", ParamDirection = ParameterDirection.Output)]
        public string INFOTEXT { get; set; }
    }
}
