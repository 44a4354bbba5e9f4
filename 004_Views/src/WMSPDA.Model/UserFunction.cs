using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 用户业务类型权限
    /// </summary>
    public class UserFunction
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>用户账号</summary>
        public string userno { get; set; }
        /// <summary>模块</summary>
        public string modno { get; set; }
        /// <summary>业务类型编码</summary>
        public string extend1 { get; set; }
    }
}
