using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 入库指引单
    /// </summary>
    public class INASSIT
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>单号</summary>
        public string cticketcode { get; set; }
    }
}
