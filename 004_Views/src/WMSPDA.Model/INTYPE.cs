using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 入库类型
    /// </summary>
    public class INTYPE
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>类型编码</summary>
        public string cerpcode { get; set; }
        /// <summary>类型名称</summary>
        public string typename { get; set; }
        /// <summary>是否查询</summary>
        public Nullable<int> Is_Query { get; set; }
    }
}
