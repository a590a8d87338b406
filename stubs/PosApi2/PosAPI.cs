// Stand-in for the tax authority's PosAPI 2.x library (a Windows module that keeps receipts and sends them to the tax
// office). It can't be had here: like a device that is not installed, every call answers that the module is missing.
public static class PosAPI
{
    /// <summary>Sends the kept receipts; answers the library's JSON {success, errorCode, message}.</summary>
    public static string sendData()
    {
        return "{\"success\":false,\"errorCode\":-1,\"message\":\"PosAPI 2.x module is not installed\"}";
    }
}
