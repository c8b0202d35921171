/*
 * A control that holds shortcut items and an optional drop-down form, and keeps a keyboard hook
 * installed for as long as its window handle exists. InvokeKeyDown and InvokeKeyUp let code in
 * this assembly raise the control's own key events from outside its message handling.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI.Forms;
using Xceed.SmartUI.Win32;

namespace Xceed.SmartUI
{
  public class SmartControl : Control
  {
    public SmartItemCollection Items
    {
      get
      {
        return m_items;
      }
    }

    /// <summary>
    /// Holds only a reference: setting it neither shows nor closes the form, so callers manage that
    /// themselves, as the example does.
    /// </summary>
    public DropDownForm DropDownForm
    {
      get
      {
        return m_dropDownForm;
      }
      set
      {
        m_dropDownForm = value;
      }
    }

    internal bool SmartDesignMode
    {
      get
      {
        return this.DesignMode;
      }
    }

    internal void InvokeKeyDown( KeyEventArgs e )
    {
      this.OnKeyDown( e );
    }

    internal void InvokeKeyUp( KeyEventArgs e )
    {
      this.OnKeyUp( e );
    }

    /// <summary>
    /// A new hook is made for each handle, so a control whose handle is recreated gets a fresh hook
    /// after the old one was uninstalled.
    /// </summary>
    protected override void OnHandleCreated( EventArgs e )
    {
      base.OnHandleCreated( e );
      m_keyboardHook = new KeyboardHook( this );
      m_keyboardHook.Install();
    }

    protected override void OnHandleDestroyed( EventArgs e )
    {
      m_keyboardHook.Uninstall();
      base.OnHandleDestroyed( e );
    }

    private SmartItemCollection m_items = new SmartItemCollection();
    private DropDownForm m_dropDownForm;
    private KeyboardHook m_keyboardHook;
  }
}
