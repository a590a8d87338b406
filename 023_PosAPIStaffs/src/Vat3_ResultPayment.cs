/*
 * One payment line in a 3.x reply; its amounts are typed object and need converting before
 * arithmetic.
 */
namespace PosAPI_Staffs
{
    /// <summary>
    /// POSAPI 3.x
    /// </summary>
    public class Vat3_ResultPayment {
        public object bonusAmount{ get; set; }
        public string code{ get; set; }
        public object paidAmount { get; set; }
        public string status { get; set; }
    }
}
