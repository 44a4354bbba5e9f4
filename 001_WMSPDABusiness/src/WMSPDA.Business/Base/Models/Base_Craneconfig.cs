/*
 * Plain property bag for one crane configuration record, with no behavior. SITECOUNT and the three
 * date fields are nullable, so an unset value stays null instead of becoming 0 or
 * DateTime.MinValue. All other properties are strings and start as null.
 */
using System;

namespace WMSPDA.Business.Base.Models
{
    public class Base_Craneconfig
    {
        public string ID { get; set; }
        public string CRANEID { get; set; }
        public string CRANENAME { get; set; }
        public string CRANEIP { get; set; }
        public string GROUPID { get; set; }
        public Nullable<int> SITECOUNT { get; set; }
        public string FLAG { get; set; }
        public string REMARK { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public Nullable<System.DateTime> ModifyTime { get; set; }
        public string PLCType { get; set; }
        public string SUPPLIER { get; set; }
        public string CREATEUSER { get; set; }
        public string MODIFYUSER { get; set; }
        public string EQUIPMENTNAME { get; set; }
        public string TTYPE { get; set; }
        public string DISCONTINUEUSER { get; set; }
        public Nullable<System.DateTime> DISCONTINUETIME { get; set; }
    }
}
