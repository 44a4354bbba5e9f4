using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 盘点单
    /// </summary>
    public class STOCK_CHECKBILL
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>单号</summary>
        public string cticketcode { get; set; }
        /// <summary>ERP单号</summary>
        public string cerpcode { get; set; }
        /// <summary>盘点名称</summary>
        public string ccheckname { get; set; }
        /// <summary>业务类型</summary>
        public string worktype { get; set; }
        /// <summary>盘点类型</summary>
        public string checktype { get; set; }
        /// <summary>状态</summary>
        public string cstatus { get; set; }
        /// <summary>创建时间</summary>
        public Nullable<DateTime> dcreatetime { get; set; }
        /// <summary>循环盘点开始日期</summary>
        public Nullable<DateTime> dcirclecheckbegindate { get; set; }
        /// <summary>循环盘点结束日期</summary>
        public Nullable<DateTime> dcirclecheckenddate { get; set; }
        /// <summary>每天最大扫描数</summary>
        public Nullable<int> max_part_ium { get; set; }
    }
}
