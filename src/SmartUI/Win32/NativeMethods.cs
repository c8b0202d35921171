/*
 * Declares the user32 and kernel32 entry points used to install, chain and remove a Windows hook
 * on the current thread. HookProc is the callback signature the hook receives, and its delegate
 * must stay referenced while the hook is installed.
 */
using System;
using System.Runtime.InteropServices;

namespace Xceed.SmartUI.Win32
{
  internal static class NativeMethods
  {
    public delegate IntPtr HookProc( int code, IntPtr wparam, IntPtr lparam );

    [DllImport( "user32.dll" )]
    public static extern IntPtr SetWindowsHookEx( int hookID, HookProc proc, IntPtr module, int threadID );

    [DllImport( "user32.dll" )]
    public static extern bool UnhookWindowsHookEx( IntPtr hook );

    [DllImport( "user32.dll" )]
    public static extern IntPtr CallNextHookEx( IntPtr hook, int code, IntPtr wparam, IntPtr lparam );

    [DllImport( "kernel32.dll" )]
    public static extern int GetCurrentThreadId();
  }
}
