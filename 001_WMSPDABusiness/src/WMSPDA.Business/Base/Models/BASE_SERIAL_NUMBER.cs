/*
 * Holds one row of serial-number data as plain settable properties with no behavior. quantity,
 * dcreatetime and lastupdatetime are non-nullable value types, so a new instance holds 0 and
 * DateTime.MinValue until they are set. The cdefine1 to cdefine6 strings start as null.
 */
using System;

namespace WMSPDA.Business.Base.Models
{
    public class BASE_SERIAL_NUMBER
    {
        public string id { get; set; }
        public string cticketcode { get; set; }
        public string billcticketcode { get; set; }
        public string cerpcode { get; set; }
        public string cinvcode { get; set; }
        public string serialno { get; set; }
        public decimal quantity { get; set; }
        public string dtype { get; set; }
        public string cstatus { get; set; }
        public DateTime dcreatetime { get; set; }
        public string ccreateuser { get; set; }
        public string lastupdateuser { get; set; }
        public DateTime lastupdatetime { get; set; }
        public string cdefine1 { get; set; }
        public string cdefine2 { get; set; }
        public string cdefine3 { get; set; }
        public string cdefine4 { get; set; }
        public string cdefine5 { get; set; }
        public string cdefine6 { get; set; }
    }
}
