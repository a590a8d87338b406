namespace PosAPI_Staffs
{
    /// <summary>
    /// Calls of the PosAPI 2.x library, the tax authority's module that keeps and sends receipts.
    /// Its answers are the library's JSON text.
    /// </summary>
    public static class Actions
    {
        public static string sendData()
        {
            return PosAPI.sendData();
        }
    }
}
