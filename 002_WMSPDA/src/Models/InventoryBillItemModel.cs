/*
 * Plain row data: position and item codes and names, a pallet code and a decimal quantity.
 */
namespace WMSPDA.Models
{
    public class InventoryBillItemModel
    {
        public string cpositioncode { get; set; }
        public string cpositionname { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public string palletcode { get; set; }
        public decimal quantity { get; set; }
    }
}
