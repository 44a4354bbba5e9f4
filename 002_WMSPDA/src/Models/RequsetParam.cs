/*
 * Flat request body in which every field is a string, reqTime included, so any time or number in
 * it travels as text.
 */
namespace WMSPDA.Models
{
    public class RequsetParam
    {
        public string reqCode { get; set; }
        public string reqTime { get; set; }
        public string clientCode { get; set; }
        public string interfaceName { get; set; }
        public string method { get; set; }
        public string taskCode { get; set; }
        public string wbCode { get; set; }
        public string podCode { get; set; }
        public string areaCode { get; set; }
        public string materialLot { get; set; }
        public string currentPositionCode { get; set; }
        public string data { get; set; }
    }
}
