/*
 * Parameter model for Proc_PDA_TemporaryOutSave. It carries a record ID, pallet code, position
 * code, material code, quantity and operator into the procedure, and receives an integer return
 * value and a message of up to 4000 characters. Each property's SqlType attribute names its
 * database parameter, type, size and direction. The constructor sets the procedure name and the
 * starting output values.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 临时出库保存存储过程
    /// </summary>
    public class Proc_PDA_TemporaryOutSave : ProcedureBaseNew
    {
        public Proc_PDA_TemporaryOutSave()
        {
            ProcedureName = "Proc_PDA_TemporaryOutSave";
            P_INFOTEXT = string.Empty;
            // The outputs start at 0 and empty rather than at their default values.
            P_ReturnValue = 0;
        }

        [SqlType(Size = 50,SqlType = SqlDbType.NVarChar, ParamName ="P_ID",  ParamDirection = ParameterDirection.Input)]
        public string P_ID
        {
            get; set;
        }

        /// <summary>
        /// The database parameter is spelled P_PalledCode and is bound by that exact name, so the
        /// spelling has to stay as it is.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PalledCode", ParamDirection = ParameterDirection.Input)]
        public string P_PalledCode
        {
            get; set;
        }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_CpositionCode", ParamDirection = ParameterDirection.Input)]
        public string P_CpositionCode
        {
            get; set;
        }

        /// <summary>
        /// The material code allows 200 characters, while the other string inputs allow 50.
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_CinvCode", ParamDirection = ParameterDirection.Input)]
        public string P_CinvCode
        {
            get; set;
        }

        /// <summary>
        /// The decimal quantity is declared to the database as Float.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.Float, ParamName = "P_Qty", ParamDirection = ParameterDirection.Input)]
        public decimal P_Qty
        {
            get; set;
        }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        public string P_UserNo
        {
            get; set;
        }

        [SqlType(Size = 10, SqlType = SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 返回值
        ///</summary>
        public int P_ReturnValue { set; get; }

        [SqlType(Size = 4000, SqlType = SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 错误消息
        ///</summary>
        public string P_INFOTEXT { set; get; }
    }
}
