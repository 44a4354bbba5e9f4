using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 区域
    /// </summary>
    public class BASE_AREA
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>是否暂存区</summary>
        public string is_temporary_area { get; set; }
    }
}
