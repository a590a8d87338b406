namespace PluginForms
{
    /// <summary>
    /// SQL texts and procedure names of the e-receipt routines in SharedActions. A sale's slip and
    /// e-receipt data is kept in talon by full_id: the buyer's registration number and TIN, the
    /// e-receipt date once it was changed (on_attribute02 says when), and whether the month was
    /// sent to the tax office (on_attribute01 for the e-barimt app, on_attribute04 for the PosAPI
    /// 3.0 prototype). The two *_Resource_ug texts also name where a date change comes from.
    /// </summary>
    public static class Electronic
    {
        /// <summary>The VAT buyer of a sale: ТТД (TIN) and Register (registration number).</summary>
        public const string barimt_org_vat_khereglegch_mdrh_Resource_ug =
            "SELECT buyer_tin AS [ТТД], buyer_regno AS [Register] FROM talon WHERE full_id = @full_id AND buyer_regno IS NOT NULL";

        /// <summary>Stores the TIN found for the buyer (@attribute01), with who stored it.</summary>
        public const string fsql_barimt_org_vat_update_tin =
            "UPDATE talon SET buyer_tin = @attribute01, buyer_tin_by = @attribute02, buyer_tin_user_id = @user_id WHERE full_id = @full_id";

        /// <summary>The receiver (avagch) of a receipt issued on another's behalf.</summary>
        public const string barimt_avagch_ust_ajiluulah_mdrh_Resource_ug =
            "SELECT receiver_tin AS [ТТД], receiver_regno AS [Register] FROM talon WHERE full_id = @full_id AND receiver_regno IS NOT NULL";

        /// <summary>The last month's send state, when no document is named.</summary>
        public const string fsql_check_barimt_date_vat030 =
            "SELECT TOP 1 on_attribute01, on_attribute02, on_attribute04 FROM talon ORDER BY full_id DESC";

        public const string fsql_check_barimt_org_date =
            "SELECT on_attribute01, on_attribute02, on_attribute04 FROM talon WHERE full_id = @full_id";

        public const string fsql_check_barimt_avagch_date =
            "SELECT on_attribute01, on_attribute02, on_attribute04 FROM talon WHERE full_id = @full_id AND receiver_regno IS NOT NULL";

        /// <summary>Sets the e-receipt date (@new_date) and marks it changed.</summary>
        public const string fsql_barimt_org_date =
            "UPDATE talon SET ebarimt_date = @new_date, on_attribute02 = GETDATE(), date_user_id = @user_id WHERE full_id = @full_id";

        public const string fsql_barimt_avagch_date =
            "UPDATE talon SET ebarimt_date = @new_date, on_attribute02 = GETDATE(), date_user_id = @user_id WHERE full_id = @full_id AND receiver_regno IS NOT NULL";

        /// <summary>Procedure: the cart's threshold promotion (@cart_id).</summary>
        public const string password_orlogo_cart_table_select = "password_orlogo_cart_table_select";

        /// <summary>Procedure: saves the cart's maximum discount amount.</summary>
        public const string password_orlogo_kind_max_discount_amount_insert = "password_orlogo_kind_max_discount_amount_insert";
    }
}
