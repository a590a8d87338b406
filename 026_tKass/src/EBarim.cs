namespace tKass
{
    /// <summary>
    /// Names of the accounting (EBarim) side that the cash desk calls: the procedure that saves a cash line, the text
    /// it raises for a line entered twice and the module that keeps the daily currency rates.
    /// </summary>
    public static class EBarim
    {
        public static class Procedures
        {
            public const string ManageMoveLine = "ManageMoveLine";
        }

        public static class DialogText
        {
            public const string LineExist = "Гүйлгээ давхардаж байна";
        }

        public static class Names
        {
            public const string DailyCurrencyEntry = "EBDailyCurrencyEntry";
        }
    }
}
