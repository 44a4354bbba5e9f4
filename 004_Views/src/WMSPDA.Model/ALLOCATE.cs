/*
 * Entity that PDAEntities maps to dbo.ALLOCATE, keyed on the string id; the table name equals the
 * class name because pluralizing is turned off.
 */
using System;
namespace WMSPDA.Model
{
    /// <summary>
    /// 调拨单
    /// </summary>
    public class ALLOCATE
    {
        /// <summary>主键</summary>
        public string id { get; set; }
        /// <summary>单号</summary>
        public string cticketcode { get; set; }
        /// <summary>ERP单号</summary>
        public string cerpcode { get; set; }
        /// <summary>状态</summary>
        public string cstatus { get; set; }
        public string cdefine1 { get; set; }
    }
}
