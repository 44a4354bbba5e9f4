using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// WCS任务
    /// </summary>
    public class CMD_MST
    {
        /// <summary>主键</summary>
        public string ID { get; set; }
        /// <summary>单号</summary>
        public string CTICKETCODE { get; set; }
        /// <summary>栈板号</summary>
        public string PACKAGENO { get; set; }
        /// <summary>任务状态</summary>
        public string CmdSts { get; set; }
    }
}
