/*
 * Entity keyed on id in PDAEntities, mapped to the dbo table of the same name.
 */
using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 线边仓储位
    /// </summary>
    public class BASE_LINE_INFO
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>储位编码</summary>
        public string cpositioncode { get; set; }
        public string vendor_code { get; set; }
    }
}
