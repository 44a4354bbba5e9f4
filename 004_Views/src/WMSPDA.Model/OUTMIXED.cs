using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 配料单
    /// </summary>
    public class OUTMIXED
    {
        /// <summary>主键</summary>
        public string ID { get; set; }
        /// <summary>配料单号</summary>
        public string MIXEDCODE { get; set; }
        /// <summary>状态</summary>
        public string CSTATUS { get; set; }
        /// <summary>创建时间</summary>
        public Nullable<DateTime> CREATERTIME { get; set; }
    }
}
