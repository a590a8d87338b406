/*
 * Declares a callback type that takes one ByteArgs argument and returns nothing.
 */
namespace FOnlineFileStaffs
{
    public delegate void BytesDownloadedEventHandler(ByteArgs e);
}
