/*
 * Same shape as TemporaryInForm: a bill's id and billCode.
 */
namespace WMSPDA.Models
{
    public class TemporaryOutForm
    {
        public string id { get; set; }
        public string billCode { get; set; }
    }
}
