/*
 * An item pairing an optional shortcut key combination with a Click event that its collection
 * raises when that shortcut is pressed.
 */
using System;
using System.Windows.Forms;

namespace Xceed.SmartUI
{
  public class SmartItem
  {
    public event EventHandler Click;

    public Keys Shortcut
    {
      get
      {
        return m_shortcut;
      }
      set
      {
        m_shortcut = value;
      }
    }

    /// <summary>
    /// With no handlers attached this does nothing.
    /// </summary>
    internal void InvokeClick()
    {
      if( this.Click != null )
        this.Click( this, EventArgs.Empty );
    }

    private Keys m_shortcut;
  }
}
