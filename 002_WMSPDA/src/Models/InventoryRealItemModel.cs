/*
 * Same fields as InventoryBillItemModel minus the pallet code: positions, items and a decimal
 * quantity.
 */
namespace WMSPDA.Models
{
    public class InventoryRealItemModel
    {
        public string cpositioncode { get; set; }
        public string cpositionname { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public decimal quantity { get; set; }
    }
}
