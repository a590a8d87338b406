namespace PosAPI_Staffs
{
    /// <summary>
    /// POSAPI 3.x
    /// </summary>
    public class Vat3_Payment {
        public string code { get; set; }
        /// <summary>
        /// Decimal keeps the paid sum exact in base ten.
        /// </summary>
        public decimal paidAmount { get; set; }
    }
}
