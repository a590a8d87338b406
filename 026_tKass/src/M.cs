/*
 * Keeps the dialog's fixed user-facing texts as constants, grouped by the screen or area they
 * belong to.
 */
namespace tKass
{
    /// <summary>Messages and captions of the cash line dialog.</summary>
    public static class M
    {
        /// <summary>
        /// DialogText_S and DialogText_S_U are the two captions of the same dialog; the first is
        /// for adding a line and the _U one for editing a line.
        /// </summary>
        public static class FrmPettyCash
        {
            public const string DialogText_S = "Бэлэн мөнгөний гүйлгээ нэмэх";
            public const string DialogText_S_U = "Бэлэн мөнгөний гүйлгээ засах";
            public const string LineCount_MoreThanOne = "Гүйлгээний мөр нэгээс олон байна!";
            public const string EnterAccount_Select = "Харьцсан данс сонгоно уу!";
        }

        public static class purchase
        {
            public const string DialogText_Enter_CashAccount_Select = "Кассын данс сонгоно уу!";
            /// <summary>
            /// The text ends in a newline, so anything appended after it starts on its own line.
            /// </summary>
            public const string DialogText_Error = "Хадгалахад алдаа гарлаа !!!\n";
        }

        public static class report
        {
            public const string EnterPostivAmount = "Дүнг эерэг тоогоор оруулна уу!";
        }

        public static class equ
        {
            public const string SameNameExists = "Ижил нэртэй бичлэг бүртгэгдсэн байна!";
        }

        public static class module
        {
            public const string ErrorText = "Модулийг нээж чадсангүй!";
        }
    }
}
