// Stand-in for the ERP host's receipt-slip settings and helpers: the paper width and margins of the receipt printer, the
// slip format, the VAT payer flag and rate, the host's slip queries (psDefault.Default) and amounts in words (_static.num2text).
using System.Collections.Generic;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static partial class DefaultSettings
        {
            /// <summary>Receipt paper: 76 or 56 (mm), 5 for A5.</summary>
            public static int PrinterPaperWidth = 76;
            public static int BarimtMarginLeft, BarimtMarginRight;
            /// <summary>Short receipts list the items without the sale detail.</summary>
            public static bool IsShortBarimt;
            /// <summary>The company pays VAT (its slips print the VAT amount), at vat_percent.</summary>
            public static bool is_VAT_tulugch = true;
            public static decimal vat_percent = 10;
        }
    }

    /// <summary>The host's queries behind the plain 75 mm slip: the country, the branch, a sale's slip row (@id), and
    /// the start of the discount-card query that the slip completes with the quoted sale id.</summary>
    public static class psDefault
    {
        public static readonly Queries Default = new Queries();

        public sealed class Queries
        {
            public string psDefault => "SELECT country_code FROM tal_info";
            public string psOrgan_BranchDef => "SELECT company_name, branch_code FROM tal_info";
            public string psOrder => "SELECT * FROM vw_ps_order WHERE full_id = @id";
            public string hungulultCart => "SELECT talon_full_id FROM vw_cart_gerult WHERE talon_full_id = '";
        }
    }

    public static partial class _static
    {
        private static readonly string[] OnesBefore = { "", "нэг", "хоёр", "гурван", "дөрвөн", "таван", "зургаан", "долоон", "найман", "есөн" };
        private static readonly string[] TensBefore = { "", "арван", "хорин", "гучин", "дөчин", "тавин", "жаран", "далан", "наян", "ерэн" };
        private static readonly string[] Scales = { "", "мянга", "сая", "тэрбум" };

        /// <summary>A whole amount in Mongolian words, in the form that goes before the currency word ("арван хоёр мянга
        /// таван зуун" for 12500, written before "төгрөг"); 0 is "тэг".</summary>
        public static string num2text(long number)
        {
            if (number == 0) return "тэг";
            var words = new List<string>();
            if (number < 0) { words.Add("хасах"); number = -number; }
            var groups = new List<int>();
            for (long n = number; n > 0; n /= 1000) groups.Add((int)(n % 1000));
            for (int g = groups.Count - 1; g >= 0; g--)
            {
                int v = groups[g];
                if (v == 0) continue;
                if (v / 100 > 0) { words.Add(OnesBefore[v / 100]); words.Add("зуун"); }
                if (v / 10 % 10 > 0) words.Add(TensBefore[v / 10 % 10]);
                if (v % 10 > 0) words.Add(OnesBefore[v % 10]);
                if (g > 0) words.Add(Scales[g]);
            }
            // A scale word at the very end also takes the form before a noun.
            string last = words[words.Count - 1];
            if (last == "мянга" || last == "сая" || last == "тэрбум") words[words.Count - 1] = last == "мянга" ? "мянган" : last + "н";
            return string.Join(" ", words);
        }
    }
}
