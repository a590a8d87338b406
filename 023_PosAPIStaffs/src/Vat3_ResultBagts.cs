/*
 * Reply shape for a 3.x submission. It mirrors the request header and adds returned identifiers,
 * lottery, QR data, status and message. The date and every total are typed object rather than
 * decimal, so whatever value the reply supplies is kept unconverted. Code that sums or compares
 * these totals must convert them first.
 */
using System.Collections.Generic;

namespace PosAPI_Staffs
{
    /// <summary>
    /// POSAPI 3.x
    /// </summary>
    public class Vat3_ResultBagts {
        public string consumerNo{ get; set; }
        public string customerTin{ get; set; }
        public object date{ get; set; }
        public string districtCode{ get; set; }
        public string id{ get; set; }
        public string inactiveId{ get; set; }
        public string invoiceId{ get; set; }
        public string lottery{ get; set; }
        public string merchantTin{ get; set; }
        public string message{ get; set; }
        /// <summary>
        /// Null unless assigned, like the receipts list below.
        /// </summary>
        public List<Vat3_ResultPayment> payments{ get; set; }
        public string posId{ get; set; }
        public string posNo{ get; set; }
        public string qrData{ get; set; }
        public List<Vat3_ResultReceipt> receipts{ get; set; }
        public string reportMonth{ get; set; }
        public string status{ get; set; }
        public string type{ get; set; }
        public string version{ get; set; }
        public object totalAmount { get; set; }
        public object totalBonus { get; set; }
        public object totalVAT { get; set; }
        public object totalCityTax { get; set; }
    }
}
