/*
 * Reply body with a code, a reqCode and a message text.
 */
namespace WMSPDA.Models
{
    public class back
    {
        public string code { get; set; }
        public string reqCode { get; set; }
        public string message { get; set; }
    }
}
