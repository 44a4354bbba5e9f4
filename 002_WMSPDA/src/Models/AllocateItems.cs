/*
 * Plain data for one item line, with codes and positions as strings and the quantity Num as a
 * decimal.
 */
namespace WMSPDA.Models
{
    public class AllocateItems
    {
        public string SN { get; set; }
        public string CinvCode { get; set; }
        public string OriPositionCode { get; set; }
        public string ToPositionCode { get; set; }
        public string Models { get; set; }
        public decimal Num { get; set; }
    }
}
