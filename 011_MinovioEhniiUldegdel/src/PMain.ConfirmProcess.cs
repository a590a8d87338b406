using System.Data.SqlClient;

namespace Minovio_EhniiUldegdel
{
    public partial class PMain
    {
        private sealed partial class ConfirmProcess
        {
            /// <summary>
            /// Runs behind the loading window. An unconfirmed balance becomes the write-off document
            /// type with isConfirmed = 1; a confirmed one goes back to isConfirmed = 2. Both steps
            /// share one transaction, which the status methods roll back on failure; is_processed
            /// then tells btnConfirm_Click to leave the form as it is.
            /// </summary>
            public void Run()
            {
                SqlTransaction tran = form.Conn.BeginTransaction();
                bool is_succeeded;
                if (!form.is_confirmed)
                {
                    is_succeeded = form.Update_WriteOffDocType(tran) && form.Update_EhniiUldegdel_SatusToAdmin(tran);
                }
                else
                {
                    is_succeeded = form.Update_EhniiUldegdel_SatusToClient(tran);
                }
                if (!is_succeeded)
                {
                    is_processed = true;
                    return;
                }
                tran.Commit();
            }
        }
    }
}
