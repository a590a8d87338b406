/*
 * One line item of a 3.x receipt, with descriptive codes held as strings and quantity, price,
 * bonus, tax and total held as decimals.
 */
namespace PosAPI_Staffs
{
    /// <summary>
    /// POSAPI 3.x
    /// </summary>
    public class Vat3_Receipt_Item {
        public string name{ get; set; }
        public string barCode { get; set; }
        public string barCodeType { get; set; }
        public string classificationCode { get; set; }
        public string measureUnit { get; set; }
        /// <summary>
        /// Quantity is decimal, so fractional amounts such as 1.5 are allowed.
        /// </summary>
        public decimal qty{ get; set; }
        public decimal unitPrice{ get; set; }
        public decimal totalBonus{ get; set; }
        public decimal totalVAT{ get; set; }
        public decimal totalCityTax{ get; set; }
        public decimal totalAmount { get; set; }
    }
}
