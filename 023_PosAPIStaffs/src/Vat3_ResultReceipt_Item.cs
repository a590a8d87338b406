/*
 * One item of a 3.x reply receipt. Its string fields match the request item, while quantity and
 * every amount are typed object, so code that sums them must convert each value first.
 */
namespace PosAPI_Staffs
{
    /// <summary>
    /// POSAPI 3.x
    /// </summary>
    public class Vat3_ResultReceipt_Item {
        public string name { get; set; }
        public string barCode { get; set; }
        public string barCodeType { get; set; }
        public string classificationCode { get; set; }
        public string measureUnit { get; set; }
        public object qty{ get; set; }
        public object unitPrice{ get; set; }
        public object totalBonus{ get; set; }
        public object totalVAT{ get; set; }
        public object totalCityTax{ get; set; }
        public object totalAmount { get; set; }
    }
}
