/*
 * Request shape for a POSAPI 3.x submission: header totals and identifiers, with lists of receipts
 * and payments nested under it. Amounts are decimal, so sums avoid binary floating-point rounding.
 */
using System.Collections.Generic;

namespace PosAPI_Staffs
{
    /// <summary>
    /// POSAPI 3.x
    /// </summary>
    public class Vat3_Bagts{
        public decimal totalAmount{ get; set; }
        public decimal totalVAT{ get; set; }
        public decimal totalCityTax{ get; set; }
        public string districtCode{ get; set; }
        public string merchantTin{ get; set; }
        public string posNo{ get; set; }
        public string customerTin{ get; set; }
        public string consumerNo{ get; set; }
        public string type{ get; set; }
        public string inactiveId { get; set; }
        public string reportMonth { get; set; }
        /// <summary>
        /// Auto-properties start as null, so both lists must be assigned before items are added.
        /// </summary>
        public List<Vat3_Receipt> receipts{ get; set; }
        public List<Vat3_Payment> payments { get; set; }
    }
}
