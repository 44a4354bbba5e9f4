using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 配料单明细
    /// </summary>
    public class OUTMIXED_D
    {
        /// <summary>主键</summary>
        public string IDS { get; set; }
        /// <summary>单据主键</summary>
        public string ID { get; set; }
        /// <summary>状态</summary>
        public string CSTATUS { get; set; }
        /// <summary>创建时间</summary>
        public Nullable<DateTime> CREATERTIME { get; set; }
    }
}
