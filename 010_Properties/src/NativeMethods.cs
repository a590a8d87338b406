/*
 * Declares two user32 entry points: marking the process DPI-aware and releasing an icon handle.
 */
using System;
using System.Runtime.InteropServices;

internal static class NativeMethods
{
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    internal static extern Boolean SetProcessDPIAware();

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    internal static extern Boolean DestroyIcon(IntPtr icon);
}
