/*
 * One recorded check row: a position, a scanned item with its decimal quantity, who checked it and
 * when, a status and a pallet. PDAEntities maps it to dbo.STOCK_CHECKEDBILL with the string id as
 * key.
 */
using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 盘点扫描记录
    /// </summary>
    public class STOCK_CHECKEDBILL
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>盘点单号</summary>
        public string checkbill_d_ids { get; set; }
        /// <summary>储位编码</summary>
        public string cpositioncode { get; set; }
        /// <summary>储位名称</summary>
        public string cposition { get; set; }
        /// <summary>物料条码</summary>
        public string cinvbarcode { get; set; }
        /// <summary>物料编码</summary>
        public string cinvcode { get; set; }
        /// <summary>物料名称</summary>
        public string cinvname { get; set; }
        /// <summary>数量</summary>
        public decimal iquantity { get; set; }
        /// <summary>盘点时间</summary>
        public Nullable<DateTime> dcheckdate { get; set; }
        /// <summary>盘点人</summary>
        public string ccheckpersoncode { get; set; }
        /// <summary>备注</summary>
        public string cmemo { get; set; }
        public string cdefine1 { get; set; }
        public string cdefine2 { get; set; }
        public Nullable<DateTime> ddefine3 { get; set; }
        public Nullable<DateTime> ddefine4 { get; set; }
        /// <summary>
        /// Nullable, unlike iquantity: a NULL in iquantity would make EF fail while loading the
        /// row, whereas idefine5 simply loads as null.
        /// </summary>
        public Nullable<decimal> idefine5 { get; set; }
        /// <summary>状态</summary>
        public string cstatus { get; set; }
        /// <summary>栈板号</summary>
        public string palletcode { get; set; }
    }
}
