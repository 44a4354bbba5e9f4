using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SYS_PARAMETER
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>参数类型</summary>
        public string flag_type { get; set; }
        /// <summary>参数值</summary>
        public string flag_id { get; set; }
        /// <summary>参数名称</summary>
        public string flag_name { get; set; }
    }
}
