/*
 * Lookup result for one SN: status, item, position, quantity and message, all strings.
 */
namespace WMSPDA.Models
{
    public class SNInfo
    {
        public string Status { get; set; }
        public string CinvCode { get; set; }
        public string CpositionCode { get; set; }
        public string Qty { get; set; }
        public string Message { get; set; }
    }
}
