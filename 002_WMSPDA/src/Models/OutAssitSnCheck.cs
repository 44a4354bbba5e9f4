/*
 * Result data for an SN check; every field, StockQty included, is held as a string.
 */
namespace WMSPDA.Models
{
    public class OutAssitSnCheck
    {
        public string Info { get; set; }
        public string Status { get; set; }
        public string Datecode { get; set; }
        public string Cinvcode { get; set; }
        public string Cinvname { get; set; }
        public string StockQty { get; set; }
    }
}
