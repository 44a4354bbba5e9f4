/*
 * Plain header data with an id, codes, checkName, checkType and a status, all held as strings.
 */
namespace WMSPDA.Models
{
    public class InventoryModel
    {
        public string id { get; set; }
        public string cerpCode { get; set; }
        public string cticketcode { get; set; }
        public string checkName { get; set; }
        public string checkType { get; set; }
        public string cstatus { get; set; }
    }
}
