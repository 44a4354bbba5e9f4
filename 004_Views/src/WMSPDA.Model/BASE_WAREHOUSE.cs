/*
 * Entity keyed on id, mapped to the dbo table of the same name.
 */
using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 仓库
    /// </summary>
    public class BASE_WAREHOUSE
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        public string cdefine2 { get; set; }
    }
}
