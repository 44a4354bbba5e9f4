/*
 * Plain data: a line id, a site id, a type and a pallet code, all held as strings.
 */
namespace WMSPDA.Models
{
    public class InBillManualBO
    {
        public string LineId { get; set; }
        public string SiteId { get; set; }
        public string Type { get; set; }
        public string PalletCode { get; set; }
    }
}
