/*
 * Sends the same bill, pallet, material, quantity, operator, crane and site inputs as
 * Proc_SaveStorageEmt, plus P_SNCode and without a date code. It receives an integer status and a
 * message of up to 500 characters. Two differences from that model: P_Qty is declared Decimal
 * rather than Float, and P_CinvCode allows 50 characters rather than 200. The constructor sets the
 * procedure name and starts the outputs at 0 and empty.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 空托盘上架 直接引用上架临时单进行保存
    /// </summary>
    public class Proc_SaveStorageEmtPallet : ProcedureBaseNew
    {
        public Proc_SaveStorageEmtPallet()
        {
            ProcedureName = "Proc_SaveStorageEmtPallet";
            P_INFOTEXT = string.Empty;
            // The status starts at 0, the same value as success, until it is overwritten.
            P_ReturnValue = 0;
        }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_ErpCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// Erp上架单号
        ///</summary>
        public string P_ErpCode { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_CticketCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// WMS上架单号
        ///</summary>
        public string P_CticketCode { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PalledCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 托盘条码
        ///</summary>
        public string P_PalledCode { set; get; }

        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_SNCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 托盘 空托盘为 "EMPTY"
        ///</summary>
        public string P_SNCode { set; get; }

        /// <summary>
        /// The material code here is limited to 50 characters, so the fixed empty-pallet code from
        /// the note fits within it.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_CinvCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 空托盘物料编码 任务量和记录表里统一存储 "WlXnZKPTJ"
        ///</summary>
        public string P_CinvCode { set; get; }

        /// <summary>
        /// Per the status codes below, an empty-pallet save with a quantity above 1 returns -3. For
        /// example, passing 2 fails, so the value must stay 1.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.Decimal, ParamName = "P_Qty", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 空托盘数量 无意义，统一填1
        ///</summary>
        public decimal P_Qty { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 操作人
        ///</summary>
        public string P_UserNo { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Crane", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 堆垛机 传下架的赛脚本对应的配置，如LF1、LF2、RI1、RI2
        ///</summary>
        public string P_Crane { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Site", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 站台名字，传 ‘Auto_DC’
        ///</summary>
        public string P_Site { set; get; }

        [SqlType(Size = 10, SqlType = SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 线程运行时--0 表示成功;--1 表示托盘条码位置不唯一，相同托盘条码在不同的位置;--2 表示相同托盘条码在不同的物料当中;--3 表示保存空托盘时，保存数量大于1
        ///</summary>
        public int P_ReturnValue { set; get; }

        /// <summary>
        /// The message is limited to 500 characters here, much shorter than the 4000 allowed by
        /// Proc_SaveStorageEmt.
        /// </summary>
        [SqlType(Size = 500, SqlType = SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 信息
        ///</summary>
        public string P_INFOTEXT { set; get; }
    }
}
