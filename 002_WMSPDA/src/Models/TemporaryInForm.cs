/*
 * Names one bill by id and billCode, both strings.
 */
namespace WMSPDA.Models
{
    public class TemporaryInForm
    {
        public string id { get; set; }
        public string billCode { get; set; }
    }
}
