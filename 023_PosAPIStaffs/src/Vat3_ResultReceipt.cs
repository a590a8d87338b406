/*
 * One receipt in a 3.x reply: the request receipt plus an id, with its totals typed object rather
 * than decimal and its items held as result items.
 */
using System.Collections.Generic;

namespace PosAPI_Staffs
{
    /// <summary>
    /// POSAPI 3.x
    /// </summary>
    public class Vat3_ResultReceipt {
        public string id{ get; set; }
        public object totalAmount{ get; set; }
        public object totalBonus{ get; set; }
        public object totalVAT{ get; set; }
        public object totalCityTax{ get; set; }
        public string taxType{ get; set; }
        public string merchantTin{ get; set; }
        public List<Vat3_ResultReceipt_Item> items { get; set; }
    }
}
