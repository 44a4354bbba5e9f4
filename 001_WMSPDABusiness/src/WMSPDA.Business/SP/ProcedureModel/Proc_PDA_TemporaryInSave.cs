/*
 * Models Proc_PDA_TemporaryInSave, which its summary says saves a temporary inbound record. The
 * caller sets an id, a container code, a position code, a goods barcode, a quantity, the user and
 * a production date. The procedure reports back through an int result and a message of up to 4000
 * characters. Every input is text except the quantity.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 临时入库保存
    /// </summary>
    public class Proc_PDA_TemporaryInSave: ProcedureBaseNew
    {
        public Proc_PDA_TemporaryInSave()
        {
            ProcedureName = "Proc_PDA_TemporaryInSave";
            P_INFOTEXT = "";
            P_ReturnValue = 0;
        }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_ID", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// ID
        /// </summary>
        public string P_ID { get; set; }

        /// <summary>
        /// The property and its parameter name are both spelled P_PalledCode, and that spelling is
        /// what the procedure receives.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_PalledCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 容器编码
        /// </summary>
        public string P_PalledCode { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_CpositionCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 储位编码
        /// </summary>
        public string P_CpositionCode { get; set; }

        /// <summary>
        /// A goods barcode may be up to 200 characters, longer than any other text input here.
        /// </summary>
        [SqlType(Size = 200, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_CinvCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 商品条码
        /// </summary>
        public string P_CinvCode { get; set; }

        /// <summary>
        /// The quantity is a decimal in C# and declared as Float to the procedure, so fractional
        /// amounts such as 2.5 can be passed.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.Float, ParamName = "P_Qty", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 数量
        /// </summary>
        public decimal P_Qty { get; set; }

        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 用户编码
        /// </summary>
        public string P_UserNo { get; set; }
        /// <summary>
        /// The production date goes as text, not as a date type, so its format is whatever the
        /// caller writes into the string.
        /// </summary>
        [SqlType(Size = 50, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_DateCode", ParamDirection = System.Data.ParameterDirection.Input)]
        /// <summary>
        /// 生产日期
        /// </summary>
        public string P_DateCode { get; set; }
        [SqlType(Size = 10, SqlType = System.Data.SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 执行结果
        /// </summary>
        public int P_ReturnValue { get; set; }

        [SqlType(Size = 4000, SqlType = System.Data.SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = System.Data.ParameterDirection.Output)]
        /// <summary>
        /// 异常信息
        /// </summary>
        public string P_INFOTEXT { get; set; }

    }
}
