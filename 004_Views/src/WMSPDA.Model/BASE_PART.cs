using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 物料
    /// </summary>
    public class BASE_PART
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>物料编码</summary>
        public string cpartnumber { get; set; }
        /// <summary>物料名称</summary>
        public string cpartname { get; set; }
        /// <summary>状态</summary>
        public string cstatus { get; set; }
    }
}
