/*
 * Parameter model for Proc_Save_InBill_D. It sends bill number, two ID strings, position, SN,
 * P_SNT, date code, material, quantity, line number, P_BZ, operator and two reserved fields. It
 * receives P_return_Value and errText. P_Qty and P_iASNLine are held as strings but declared to
 * the database as Float. A value such as "12.5" fits, while non-numeric text cannot be sent as
 * Float. Every string input is limited to 50 characters, except the SN, which allows 100.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 委外入库单扫描
    /// </summary>
    public class Proc_Save_InBill_D : ProcedureBase
    {
        public Proc_Save_InBill_D()
        {
            ProcedureName = "Proc_Save_InBill_D";
            errText = string.Empty;
            // Both outputs start as empty strings rather than null.
            P_return_Value = string.Empty;
        }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Inasn_Code", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 单号
        ///</summary>
        public string P_Inasn_Code { set; get; }

        /// <summary>
        /// P_Inassit_ids is a single 50-character string, so any list of IDs passed in it has to
        /// fit within 50 characters.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Inassit_ids", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 标记ID
        ///</summary>
        public string P_Inassit_ids { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Cpositioncode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 货位
        ///</summary>
        public string P_Cpositioncode { set; get; }

        [SqlType(Size = 100, SqlType = SqlDbType.NVarChar, ParamName = "P_SN", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 序列号/箱码
        ///</summary>
        public string P_SN { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_SNT", ParamDirection = ParameterDirection.Input)]
        public string P_SNT { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_DateCode", ParamDirection = ParameterDirection.Input)]
        public string P_DateCode { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Cinvcode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 料号
        ///</summary>
        public string P_Cinvcode { set; get; }

        /// <summary>
        /// The quantity is a string property sent as Float, so "3" or "3.5" are the intended forms.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.Float, ParamName = "P_Qty", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 数量
        ///</summary>
        public string P_Qty { set; get; }

        /// <summary>
        /// The line number follows the same rule as the quantity: a string property sent as Float.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.Float, ParamName = "P_iASNLine", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 行号
        ///</summary>
        public string P_iASNLine { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_BZ", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 备注
        ///</summary>
        public string P_BZ { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 操作人
        ///</summary>
        public string P_UserNo { set; get; }

        /// <summary>
        /// P_InasnD_IDS is also capped at 50 characters for the whole joined value.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_InasnD_IDS", ParamDirection = ParameterDirection.Input)]
        public string P_InasnD_IDS { get; set; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_ReservedFiled1", ParamDirection = ParameterDirection.Input)]
        public string P_ReservedFiled1 { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_ReservedFiled2", ParamDirection = ParameterDirection.Input)]
        public string P_ReservedFiled2 { set; get; }

        /// <summary>
        /// This string property is declared as an Int output. Per its note, 1 means success, so
        /// compare its text with "1", not with "0".
        /// </summary>
        [SqlType(Size = 10, SqlType = SqlDbType.Int, ParamName = "P_return_Value", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 线程运行是否成功标志: 1为成功,其他为错误编码
        ///</summary>
        public string P_return_Value { set; get; }

        /// <summary>
        /// errText allows up to 1500 characters of error text.
        /// </summary>
        [SqlType(Size = 1500, SqlType = SqlDbType.NVarChar, ParamName = "errText", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 错误信息
        ///</summary>
        public string errText { set; get; }
    }
}
