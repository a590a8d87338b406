namespace PluginForms
{
    /// <summary>
    /// Column names of a POS sale move held in memory (the row an offline receipt is issued
    /// from): the receipt id, date and amounts that 004's PUT_VAT_Offline reads and writes, and the
    /// POS's own discount, deduction and note columns.
    /// </summary>
    public static class DataGetter
    {
        public const string posapi_id_colname = "VAT_Id";
        public const string movedate_colname = "BillDate";
        public const string totalamount_colname = "AmountByTaxGrid";
        public const string movevat_vat_colname = "TotalVAT5RateAmount";
        public const string movecitytax_colname = "TotalCityTaxAmountPrc";
        public const string movekkh_colname = "kkh";
        public const string movevat_colname = "vat";
        public const string moveother_hasah_colname = "other_hasah";
        public const string nottotalamount_colname = "nottotalamount";
        public const string movedesc_colname = "movedesc";
    }
}
