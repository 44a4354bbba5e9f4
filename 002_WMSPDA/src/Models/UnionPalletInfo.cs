/*
 * A Message text plus the boolean flag IsOldPallte.
 */
namespace WMSPDA.Models
{
    public class UnionPalletInfo
    {
        public string Message { get; set; }
        public bool IsOldPallte { get; set; }
    }
}
