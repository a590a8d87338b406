// Stand-in for the ERP host's session helpers: the all-shops check, the date a document is stamped with, the module's user manual and the sale-price-unit setting.
using System;
using System.Diagnostics;
using System.IO;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        /// <summary>True when the session works over all shops at once: no active warehouse is chosen.</summary>
        public static bool Check_IsAll_Delguur() => DefaultSettings.active_warehouse_id <= 0;

        /// <summary>The date a document is stamped with: the value's day, with the time of day of now when keepTime, else at
        /// the start of the day (a cash line is saved for its day).</summary>
        public DateTime ReviseDateTime(DateTime value, DateTime now, bool keepTime) => keepTime ? value.Date + now.TimeOfDay : value.Date;

        /// <summary>The user manual the last OpenUserManuals opened.</summary>
        public static string LastOpenedManual;

        /// <summary>Opens this module's user manual, Manuals/&lt;module class&gt;.pdf beside the program; a missing manual is reported.</summary>
        public void OpenUserManuals()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Manuals", GetType().FullName + ".pdf");
            if (!File.Exists(path))
            {
                SetOrShowErrMsg("Гарын авлага олдсонгүй: " + path);
                return;
            }
            LastOpenedManual = path;
            if (Silent) return;
            try { Process.Start(new ProcessStartInfo(path) { UseShellExecute = true }); }
            catch (Exception e) { SetOrShowErrMsg(e.Message); }
        }

        public static partial class DefaultSettings
        {
            /// <summary>Sale prices are kept per unit (the balance grid shows and saves the sale price).</summary>
            public static bool is_use_sale_price_unit;
        }
    }
}
