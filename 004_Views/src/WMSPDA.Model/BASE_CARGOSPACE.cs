using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 储位
    /// </summary>
    public class BASE_CARGOSPACE
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>储位编码</summary>
        public string cpositioncode { get; set; }
        /// <summary>储位名称</summary>
        public string cposition { get; set; }
        /// <summary>状态</summary>
        public string cstatus { get; set; }
        /// <summary>仓库主键</summary>
        public string warehouseid { get; set; }
        /// <summary>区域主键</summary>
        public string cdefine1 { get; set; }
    }
}
