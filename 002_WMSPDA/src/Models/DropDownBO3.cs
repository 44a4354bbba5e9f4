/*
 * Top level of a three-level text/value tree, holding Children1 nodes.
 */
using System.Collections.Generic;
namespace WMSPDA.Models
{
    public class DropDownBO3
    {
        public string text { get; set; }
        public string value { get; set; }
        public List<Children1> children { get; set; }
    }
}
