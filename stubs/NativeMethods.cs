// Stand-in for the Windows hook calls, which Mono lacks: a message filter hands this
// thread's key messages to the hook procedure as a WH_KEYBOARD hook would get them.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Xceed.SmartUI.Win32
{
  internal static class NativeMethods
  {
    public delegate IntPtr HookProc( int code, IntPtr wparam, IntPtr lparam );

    public static IntPtr SetWindowsHookEx( int hookID, HookProc proc, IntPtr module, int threadID )
    {
      KeyFilter filter = new KeyFilter( proc );
      Application.AddMessageFilter( filter );
      return GCHandle.ToIntPtr( GCHandle.Alloc( filter ) );
    }

    public static bool UnhookWindowsHookEx( IntPtr hook )
    {
      GCHandle handle = GCHandle.FromIntPtr( hook );
      Application.RemoveMessageFilter( ( IMessageFilter )handle.Target );
      handle.Free();
      return true;
    }

    /// <summary>
    /// Always zero here, unlike Windows, which returns the next hook's result.
    /// </summary>
    public static IntPtr CallNextHookEx( IntPtr hook, int code, IntPtr wparam, IntPtr lparam )
    {
      return IntPtr.Zero;
    }

    public static int GetCurrentThreadId()
    {
      return Thread.CurrentThread.ManagedThreadId;
    }

    private class KeyFilter : IMessageFilter
    {
      public KeyFilter( HookProc proc )
      {
        m_proc = proc;
      }

      public bool PreFilterMessage( ref Message m )
      {
        // WM_KEYDOWN, WM_KEYUP, WM_SYSKEYDOWN, WM_SYSKEYUP: the odd ones are key up.
        if( ( m.Msg & ~5 ) != 0x100 )
          return false;

        int lparam = ( ( m.Msg & 1 ) == 1 ) ? int.MinValue | 1 : 1;
        return m_proc( 0, m.WParam, new IntPtr( lparam ) ) != IntPtr.Zero;
      }

      private HookProc m_proc;
    }
  }
}
