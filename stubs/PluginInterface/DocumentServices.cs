// Stand-in for the ERP host's line break of messages.
using System;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        /// <summary>Line break between the lines of a message.</summary>
        public static readonly string NewLine = Environment.NewLine;
    }
}
