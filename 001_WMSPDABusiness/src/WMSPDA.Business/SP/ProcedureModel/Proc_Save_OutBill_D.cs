/*
 * Parameter model for Proc_Save_OutBill_D. It sends the notice number, mark-table key, position,
 * SN, date code, material, scanned quantity, line quantity, line number, operator, detail-ID
 * string and two reserved fields. It receives a string status and an error text of up to 4000
 * characters. The three numeric inputs are decimals declared as Decimal without a size. The status
 * is text, so callers compare it as a string.
 */
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    public class Proc_Save_OutBill_D : ProcedureBaseNew
    {
        public Proc_Save_OutBill_D()
        {
            ProcedureName = "Proc_Save_OutBill_D";
            errText = string.Empty;

            // The status starts as "0", which is neither the success value 1 nor any listed error
            // code. A leftover "0" therefore cannot be mistaken for success.
            P_return_Value = "0";
        }
        /// <summary>
        /// 委外出库通知单单号
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Outasn_Code", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：委外出库通知单单号 
        /// </summary>
        public string P_Outasn_Code { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Outassit_Code", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：委外发料标记表主键(为确保存储过程的通用性，这里这样定义) 
        /// </summary>
        public string P_Outassit_Code { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Cpositioncode", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：货位 
        /// </summary>
        public string P_Cpositioncode { set; get; }

        [SqlType(Size = 100, SqlType = SqlDbType.NVarChar, ParamName = "P_SN", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：委外箱码 
        /// </summary>
        public string P_SN { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_DateCode", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：生产日期 
        /// </summary>
        public string P_DateCode { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Cinvcode", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：委外料号 
        /// </summary>
        public string P_Cinvcode { set; get; }

        /// <summary>
        /// P_Qty is the quantity scanned in this call, while P_Line_Qty below is the notice line's
        /// quantity. The two are sent side by side.
        /// </summary>
        [SqlType(SqlType = SqlDbType.Decimal, ParamName = "P_Qty", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：扫描出库数量 
        /// </summary>
        public decimal P_Qty { set; get; }

        [SqlType(SqlType = SqlDbType.Decimal, ParamName = "P_Line_Qty", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：发料通知单行数量 
        /// </summary>
        public decimal P_Line_Qty { set; get; }

        /// <summary>
        /// The line number is a decimal here, whereas Proc_Save_InBill_D holds its line number as a
        /// string sent as Float.
        /// </summary>
        [SqlType(SqlType = SqlDbType.Decimal, ParamName = "P_iASNLine", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：行号 
        /// </summary>
        public decimal P_iASNLine { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_UserNo", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：操作人 
        /// </summary>
        public string P_UserNo { set; get; }

        /// <summary>
        /// All detail keys passed together in P_Outasn_D_IDS have to fit within 50 characters.
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_Outasn_D_IDS", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：出库单明细主键 
        /// </summary>
        public string P_Outasn_D_IDS { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_ReservedFiled1", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：指定库存ID（可以为LOTATTRIBUTE、ID） 
        /// </summary>
        public string P_ReservedFiled1 { set; get; }

        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_ReservedFiled2", ParamDirection = ParameterDirection.Input)]
        /// <summary>
        ///<说明：预留字段2 
        /// </summary>
        public string P_ReservedFiled2 { set; get; }

        /// <summary>
        /// The code comes back as NVarChar text of up to 50 characters. For example, "-101" arrives
        /// as a string, and success is the text "1".
        /// </summary>
        [SqlType(Size = 50, SqlType = SqlDbType.NVarChar, ParamName = "P_return_Value", ParamDirection = ParameterDirection.Output)]
        /// <summary>
        ///<说明：线程运行是否成功标志:1为成功,其他为错误编码。<para>错误编码:-1-保存失败，还未开始生产</para><para>错误编码:-2-保存失败，生产已开始</para><para>错误编码:-3-保存失败，生产已完成，未入待检库</para><para>错误编码:-4-保存失败，生产已完成，已入待检库</para><para>错误编码:-5-保存失败，未找到出库该单SN信息</para><para>错误编码:-6-保存失败，任务已下架</para><para>错误编码:-7-保存失败，条码没箱号管理信息</para><para>错误编码:-8-保存失败，箱码没有关联子信息</para><para>错误编码:-9-保存失败，库存找不到箱码相应的子件</para><para>错误编码:-10-保存失败，SN超发(用于控制T02通知单与SN关系)</para><para>错误编码:-11-保存失败，料号不存在</para><para>错误编码:-12-保存失败，库存不存在</para><para>错误编码:-13-保存失败，SN在线边库，请用委外退料</para><para>错误编码:-101-以上未匹配的其它错误</para> 
        /// </summary>
        public string P_return_Value { set; get; }

        [SqlType(Size = 4000, SqlType = SqlDbType.NVarChar, ParamName = "errText", ParamDirection = ParameterDirection.Output)]
        /// <summary>
        ///<说明：出错信息 
        /// </summary>
        public string errText { set; get; }
    }
}
