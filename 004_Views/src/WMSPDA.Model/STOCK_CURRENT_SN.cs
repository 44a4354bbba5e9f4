using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 现存量SN
    /// </summary>
    public class STOCK_CURRENT_SN
    {
        /// <summary>主键</summary>
        public string ids { get; set; }
        /// <summary>现存量主键</summary>
        public string stock_id { get; set; }
        /// <summary>SN</summary>
        public string sncode { get; set; }
        /// <summary>栈板号</summary>
        public string palletcode { get; set; }
    }
}
