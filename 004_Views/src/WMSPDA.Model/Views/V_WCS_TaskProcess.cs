using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// ID is a string though labelled as a numeric task number, so IDs compare and sort as text:
    /// "10" orders before "9". CDEFIEND1 to CDEFIEND3 hold the target location, priority and
    /// dispatch time as strings, so priority and time also sort as text. STEPS and both times may
    /// be null.
    /// </summary>
    public class V_WCS_TaskProcess
    {

        /// <summary>
        /// 任务号（主键数字生成）
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// WCS任务单号（系统编码任务ID）
        /// </summary>
        public string CTICKETCODE { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string PACKAGENO { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        public string TASKTYPE { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string CSTATUS { get; set; }

        /// <summary>
        /// 源库位
        /// </summary>
        public string SOURCECODE { get; set; }

        /// <summary>
        /// 目标库位
        /// </summary>
        public string CDEFIEND1 { get; set; }

        /// <summary>
        /// 优先级别
        /// </summary>
        public string CDEFIEND2 { get; set; }

        /// <summary>
        /// 下发任务时间
        /// </summary>
        public string CDEFIEND3 { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<DateTime> CREATETIME { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CREATEUSER { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }

        /// <summary>
        /// 最近一次交互时间
        /// </summary>
        public Nullable<DateTime> UPDATEDTIME { get; set; }

        /// <summary>
        /// 交互次数
        /// </summary>
        public Nullable<int> STEPS { get; set; }

        /// <summary>
        /// 起始站台
        /// </summary>
        public string BeginSiteId { get; set; }

        /// <summary>
        /// 目标站台
        /// </summary>
        public string EndSiteId { get; set; }

        /// <summary>
        /// 状态名称
        /// </summary>
        public string StatusName { get; set; }

    }
}
