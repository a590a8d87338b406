/*
 * Adds a settable Size value of type long to the partial ByteArgs class.
 */
namespace FOnlineFileStaffs
{
    public partial class ByteArgs
    {
        public long Size { get; set; }
    }
}
