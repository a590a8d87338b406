using System;
using System.Data;

namespace Minovio_Drarevex
{
    public partial class FManage
    {
        /// <summary>
        /// The work of btnBatchInsert_Click: InsertRows adds a row per product ticked in batchForm (skipping locators
        /// already on the grid) and saves it as btnAdd's rows are saved; AfterInsert reloads the details.
        /// </summary>
        private sealed partial class BatchInsertContext
        {
            /// <summary>
            /// Rows get the defaults of a first added row (user "1", appearance 0) and the chosen percent;
            /// qty_locked follows the percent as in the grid. A failed save stops the batch with its message.
            /// </summary>
            public void InsertRows()
            {
                DataTable table = owner.ds.Tables[owner.detailsTable];
                foreach (DataRow src in batchForm.selectedRows)
                {
                    if (table.Select("locator_id=" + src["locator_id"].ToString()).Length > 0)
                    {
                        continue;
                    }
                    DataRow drw = table.NewRow();
                    drw["locator_id"] = src["locator_id"];
                    drw["inventory_id"] = src["inventory_id"];
                    drw["qty"] = src["qty"];
                    drw["warehouse"] = src["warehouse"];
                    drw["user_name"] = "1";
                    drw["inventory_appearance_id"] = 0;
                    drw["percent"] = batchForm.percent;
                    drw["qty_locked"] = (100m - batchForm.percent) / 100m * Convert.ToDecimal(src["qty"]);
                    table.Rows.Add(drw);
                    PluginInterface.FormPlugin.Common_Output co = owner.SaveDetailRow(drw);
                    if (!co.is_succeeded)
                    {
                        throw new Exception(co.msg);
                    }
                }
            }

            public void AfterInsert()
            {
                owner.LoadDetails();
            }
        }
    }
}
