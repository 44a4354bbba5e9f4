using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public class SYS_CONFIG
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>配置编码</summary>
        public string code { get; set; }
        /// <summary>配置值</summary>
        public string config_value { get; set; }
    }
}
