/*
 * Carries one progress report as two integers in event arguments, with no checks on either value;
 * FUploadFileProcess adds downloaded to its progress bar's value and uses total as the bar's
 * maximum.
 */
using System;

namespace FOnlineFileStaffs
{
    public partial class ByteArgs : EventArgs
    {
        private int _downloaded;
        private int _total;

        public int downloaded
        {
            get
            {
                return _downloaded;
            }
            set
            {
                _downloaded = value;
            }
        }

        public int total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }
    }
}
