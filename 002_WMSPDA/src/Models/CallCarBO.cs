/*
 * Plain string data: a package number, begin and end site codes, a source code and a type.
 */
namespace WMSPDA.Models
{
    public class CallCarBO
    {
        public string PackageNO { get; set; }
        public string BeginSiteCode { get; set; }
        public string EndSiteCode { get; set; }
        public string SourceCode { get; set; }
        public string Type { get; set; }
    }
}
