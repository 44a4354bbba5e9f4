using System;

namespace WMSPDA.Business.Base.Models
{
   /// <summary>
   /// createtime and lastupdatetime are DateTime? and keep null when unset, unlike the non-nullable
   /// dates in the other models. lang_type is a decimal, so unset means 0.
   /// </summary>
   public  class Sys_Language
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 语言类型
        /// </summary>
        public Decimal lang_type { get; set; }

        /// <summary>
        /// 语言编码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 语言文本
        /// </summary>
        public string text { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string memo { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? createtime { get; set; }

        /// <summary>
        /// 创建者
        /// </summary>
        public string createowner { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? lastupdatetime { get; set; }

        /// <summary>
        /// 修改者
        /// </summary>
        public string lastupdateowner { get; set; }

    }
}
