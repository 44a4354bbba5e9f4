/*
 * Parameter model for the Proc_SaveStorageEmt shelving procedure. It takes ERP and WMS bill
 * numbers, pallet code, material code, quantity, operator, crane, site and production date code.
 * It returns an integer status and a message of up to 4000 characters. The status is 0 on success
 * and negative for each listed failure, so callers should test for 0 rather than for a positive
 * value.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 上架存储过程
    /// </summary>
    public class Proc_SaveStorageEmt : ProcedureBaseNew
    {
        public Proc_SaveStorageEmt()
        {
            ProcedureName = "Proc_SaveStorageEmt";
            P_INFOTEXT = string.Empty;
            // The status starts at 0, which is also the success code, so this pre-filled value
            // alone does not show that the procedure ran and succeeded.
            P_ReturnValue = 0;
        }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_ErpCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// Erp上架单号
        ///</summary>
        public string P_ErpCode { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_CticketCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// WMS上架单号当前上架临时单记录当中的CticketCode字段内容
        ///</summary>
        public string P_CticketCode { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_PalledCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 托盘条码当前上架临时单记录当中的PalletCode字段内容
        ///</summary>
        public string P_PalledCode { set; get; }

        /// <summary>
        /// P_CinvCode allows 200 characters, while every other string input here allows 50.
        /// </summary>
        [SqlType(Size = 200, SqlType = SqlDbType.NVarChar, ParamName = "P_CinvCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 上架的物料编码
        ///</summary>
        public string P_CinvCode { set; get; }

        /// <summary>
        /// The decimal quantity is declared to the database as Float, not Decimal.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.Float, ParamName = "P_Qty", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 上架的物料数量
        ///</summary>
        public decimal P_Qty { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 操作人
        ///</summary>
        public string P_UserNo { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Crane", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 堆垛机，传下架的赛脚本对应的配置，如LF1、LF2、RI1、RI2
        ///</summary>
        public string P_Crane { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Site", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 站台名字，传 ‘Auto_DC’
        ///</summary>
        public string P_Site { set; get; }

        /// <summary>
        /// The date code travels as a 50-character string, not as a date type, so its format is
        /// whatever the caller supplies.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_DateCode", ParamDirection = ParameterDirection.Input)]
        ///<summary>
        /// 生产日期
        ///</summary>
        public string P_DateCode { set; get; }

        /// <summary>
        /// Example: shelving a quantity larger than the temp bill's quantity yields -2. Callers
        /// branch on the integer and show P_INFOTEXT.
        /// </summary>
        [SqlType(Size = 10, SqlType = SqlDbType.Int, ParamName = "P_ReturnValue", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 线程运行时--0 表示成功,--1 表示库存数量不足,上架数量大于库存数量;--2 表示上架数量大于上架临时单数量;--3 该货位不存在;--4 没有符合条件用于上架的库存数据;--5 没有找到上架单;--6 货位冻结;--7 储位超过最大托盘数;--8 沉降期物料不可用,该物料被冻结;--9 箱码上架失败
        ///</summary>
        public int P_ReturnValue { set; get; }

        [SqlType(Size = 4000, SqlType = SqlDbType.NVarChar, ParamName = "P_INFOTEXT", ParamDirection = ParameterDirection.Output)]
        ///<summary>
        /// 信息
        ///</summary>
        public string P_INFOTEXT { set; get; }
    }
}
