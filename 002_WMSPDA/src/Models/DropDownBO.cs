/*
 * Leaf of the text/value option tree: a display text and a value.
 */
namespace WMSPDA.Models
{
    public class DropDownBO
    {
        public string text { get; set; }
        public string value { get; set; }
    }
}
