// Stand-in for the ERP host's registration-number check (FormPlugin.CheckRegno) that the plug-ins' forms call.
using System.Linq;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        /// <summary>A citizen's registration number: two Cyrillic letters and eight digits (birth year, month, day, then four), e.g. УБ99010112.</summary>
        public static bool CheckRegno(string regno)
        {
            if (regno == null || regno.Length != 10) return false;
            const string letters = "АБВГДЕЁЖЗИЙКЛМНОӨПРСТУҮФХЦЧШЩЪЫЬЭЮЯ";
            return letters.IndexOf(char.ToUpperInvariant(regno[0])) >= 0 && letters.IndexOf(char.ToUpperInvariant(regno[1])) >= 0
                && regno.Skip(2).All(c => c >= '0' && c <= '9');
        }
    }
}
