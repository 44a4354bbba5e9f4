/*
 * Result of an SN check: code, msg, item details and three quantities, all strings, so any
 * arithmetic on them needs parsing first.
 */
namespace WMSPDA.Models
{
    public class OutBillCheckSNResult
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public string cspecifications { get; set; }
        public string DateCode { get; set; }
        public string currentSumqty { get; set; }
        public string totalqty { get; set; }
        public string qty { get; set; }
    }
}
