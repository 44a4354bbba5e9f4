/*
 * Middle level of a text/value tree, whose nodes hold DropDownBO leaves.
 */
using System.Collections.Generic;
namespace WMSPDA.Models
{
    public class Children1
    {
        public string text { get; set; }
        public string value { get; set; }
        public List<DropDownBO> children { get; set; }
    }
}
