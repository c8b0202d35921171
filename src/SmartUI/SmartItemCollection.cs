/*
 * A list of SmartItems that, given a key combination, clicks the first item whose shortcut equals
 * it.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Xceed.SmartUI
{
  public class SmartItemCollection : Collection<SmartItem>
  {
    internal bool OnShortcut( Keys key )
    {
      foreach( SmartItem item in this )
      {
        // Items without a shortcut never match. Only the first match is clicked, so two items on
        // Ctrl+S click just the earlier one. True tells the caller the key was handled.
        if( ( item.Shortcut != Keys.None ) && ( item.Shortcut == key ) )
        {
          item.InvokeClick();
          return true;
        }
      }

      return false;
    }
  }
}
