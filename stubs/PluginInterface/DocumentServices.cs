// Stand-in for the ERP host's document helpers: the date a document is saved with and the line break of messages.
using System;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        /// <summary>Line break between the lines of a message.</summary>
        public static readonly string NewLine = Environment.NewLine;

        /// <summary>The date a document is saved with: the day of <paramref name="date"/>, with the time of day of
        /// <paramref name="time"/> when withTime, else at the start of the day.</summary>
        public DateTime ReviseDateTime(DateTime date, DateTime time, bool withTime) => withTime ? date.Date + time.TimeOfDay : date.Date;
    }
}
