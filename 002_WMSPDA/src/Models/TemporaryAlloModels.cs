/*
 * One position and pallet with a status and a decimal totalQty.
 */
namespace WMSPDA.Models
{
    public class TemporaryAlloModels
    {
        public string cpositioncode { get; set; }
        public string palletcode { get; set; }
        public string cstatus { get; set; }
        public decimal totalQty { get; set; }
    }
}
