/*
 * Wraps one Windows hook on behalf of a SmartControl. Install registers HookProc for the current
 * thread under the HookID type, and Uninstall releases the handle and the delegate. Each call
 * first reaches HookProc, which passes negative codes straight on. Other codes go to the
 * overridable Hook method, whose answer decides whether the message is swallowed.
 */
using System;

namespace Xceed.SmartUI.Win32
{
  internal class Win32Hook
  {
    public Win32Hook( SmartControl owner )
    {
      m_owner = owner;
    }

    public enum HookType
    {
      /// <summary>
      /// 2 is the WH_KEYBOARD hook identifier.
      /// </summary>
      Keyboard = 2
    }

    public SmartControl Owner
    {
      get
      {
        return m_owner;
      }
    }

    public HookType HookID
    {
      get
      {
        return m_hookID;
      }
      set
      {
        m_hookID = value;
      }
    }

    public void Install()
    {
      // The delegate is stored in a field so it is not garbage-collected while native code still
      // holds the callback pointer.
      m_proc = new NativeMethods.HookProc( this.HookProc );
      m_handle = NativeMethods.SetWindowsHookEx( ( int )this.HookID, m_proc, IntPtr.Zero, NativeMethods.GetCurrentThreadId() );
    }

    public void Uninstall()
    {
      NativeMethods.UnhookWindowsHookEx( m_handle );
      m_handle = IntPtr.Zero;
      m_proc = null;
    }

    protected virtual bool Hook( int code, IntPtr wparam, IntPtr lparam )
    {
      // By default the message is passed to the next hook, and a nonzero result from that hook
      // counts as handled.
      return NativeMethods.CallNextHookEx( m_handle, code, wparam, lparam ) != IntPtr.Zero;
    }

    private IntPtr HookProc( int code, IntPtr wparam, IntPtr lparam )
    {
      // The hook contract requires negative codes to be passed on without processing.
      if( code < 0 )
        return NativeMethods.CallNextHookEx( m_handle, code, wparam, lparam );

      // Returning 1 keeps the keystroke from reaching its window; zero lets it through.
      return this.Hook( code, wparam, lparam ) ? new IntPtr( 1 ) : IntPtr.Zero;
    }

    private SmartControl m_owner;
    private HookType m_hookID;
    private IntPtr m_handle;
    private NativeMethods.HookProc m_proc;
  }
}
