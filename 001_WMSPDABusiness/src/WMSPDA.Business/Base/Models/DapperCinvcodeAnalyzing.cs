/*
 * Holds ReturnValue and ReturnMsg alongside item fields. Every property, including PerQty and
 * BoxNum, is a string.
 */
namespace WMSPDA.Business.Base.Models
{
    public class DapperCinvcodeAnalyzing
    {
        public string ReturnValue { get; set; }
        public string ReturnMsg { get; set; }
        public string CinvCode { get; set; }
        public string CinvName { get; set; }
        public string PerQty { get; set; }
        public string BoxNum { get; set; }
        public string cspecifications { get; set; }
        public string DateCode { get; set; }
    }
}
