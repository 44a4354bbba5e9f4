using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 出库指引单明细
    /// </summary>
    public class OUTASSIT_D
    {
        /// <summary>主键</summary>
        public string ids { get; set; }
        /// <summary>单据主键</summary>
        public string id { get; set; }
    }
}
