/*
 * Routes keystrokes seen by a Win32 keyboard hook to the owning control while its form is active
 * and the control is not in design mode. A key-down first goes to the control's item shortcuts. If
 * a drop-down is open, the key then goes to the innermost open drop-down as KeyDown or KeyUp and
 * is consumed. Anything else falls through to the base hook.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI.Forms;

namespace Xceed.SmartUI.Win32
{
  internal class KeyboardHook : Win32Hook
  {
    public KeyboardHook( SmartControl owner )
      : base( owner )
    {
      this.HookID = Win32Hook.HookType.Keyboard;
    }

    protected override bool Hook( int code, IntPtr wparam, IntPtr lparam )
    {
      SmartControl control = this.Owner;

      if ( ( control != null ) && ( !control.IsDisposed ) )
      {
        Form currentForm = control.FindForm();
        Form activeForm = Form.ActiveForm;

        if ( control.SmartDesignMode == false )
        {
          // Keys pass only when the control's form is the active form or the active MDI child.
          if ( ( ( activeForm == currentForm ) ||
            ( ( activeForm != null ) && ( activeForm.ActiveMdiChild == currentForm ) ) )
          )
          {
            // OR-ing the held modifiers into the virtual key turns S pressed with Ctrl into Keys.S
            // | Keys.Control.
            Keys key = ( Keys )( ( int )wparam | ( int )Control.ModifierKeys );

            // A positive lparam has bit 31, the transition bit, clear, which marks a key-down;
            // shortcuts fire only then.
            if ( ( ( int )lparam > 0 ) && ( control.Items.OnShortcut( key ) ) )
              return true;

            if ( control.DropDownForm != null )
            {
              if ( ( int )lparam > 0 )
              {
                if ( HandleDropDownWMKeyDown( control.DropDownForm, key ) )
                  return true;
              }
              else
              {
                if ( HandleDropDownWMKeyUp( control.DropDownForm, key ) )
                  return true;
              }
            }
          }
        }
      }

      return base.Hook( code, wparam, lparam );
    }

    private bool HandleDropDownWMKeyDown( DropDownForm form, Keys key )
    {
      // Follows nested drop-downs to the innermost one, which receives the key.
      DropDownForm dropDown = form.SmartControl.DropDownForm;
      while ( dropDown != null )
      {
        form = dropDown;
        dropDown = form.SmartControl.DropDownForm;
      }

      if ( form.SmartControl != null )
      {
        KeyEventArgs e = new KeyEventArgs( key );
        form.SmartControl.InvokeKeyDown( e );
      }

      // Reports the key as handled even without a control, so an open drop-down always consumes
      // it.
      return true;
    }

    private bool HandleDropDownWMKeyUp( DropDownForm form, Keys key )
    {
      DropDownForm dropDown = form.SmartControl.DropDownForm;
      while ( dropDown != null )
      {
        form = dropDown;
        dropDown = form.SmartControl.DropDownForm;
      }

      if ( form.SmartControl != null )
      {
        KeyEventArgs e = new KeyEventArgs( key );
        form.SmartControl.InvokeKeyUp( e );
      }

      return true;
    }
  }
}
