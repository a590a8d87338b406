/*
 * One receipt inside a 3.x request, carrying its own totals, tax type and merchantTin, plus its
 * list of items.
 */
using System.Collections.Generic;

namespace PosAPI_Staffs
{
    /// <summary>
    /// POSAPI 3.x
    /// </summary>
    public class Vat3_Receipt {
        public decimal totalAmount{ get; set; }
        public decimal totalVAT{ get; set; }
        public decimal totalCityTax{ get; set; }
        public string taxType{ get; set; }
        public string merchantTin{ get; set; }
        public List<Vat3_Receipt_Item> items { get; set; }
    }
}
