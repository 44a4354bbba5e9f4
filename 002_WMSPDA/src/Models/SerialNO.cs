/*
 * A Flag and a Quantity, both held as strings.
 */
namespace WMSPDA.Models
{
    public class SerialNO
    {
        public string Flag { get; set; }
        public string Quantity { get; set; }
    }
}
