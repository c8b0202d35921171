/*
 * Builds a demo window holding a text box and a SmartControl with two shortcut items. Ctrl+S
 * prints a line. F4 opens a drop-down form that wraps a new SmartControl, and that control logs
 * each key it receives. Pressing Escape there closes the drop-down and clears the owner's
 * reference to it.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Forms;

internal static class Program
{
  [STAThread]
  private static void Main()
  {
    Form form = new Form();
    SmartControl control = new SmartControl();
    form.Controls.Add( new TextBox() );
    form.Controls.Add( control );

    SmartItem save = new SmartItem();
    save.Shortcut = Keys.Control | Keys.S;
    save.Click += delegate { Console.WriteLine( "Save" ); };
    control.Items.Add( save );

    SmartItem open = new SmartItem();
    open.Shortcut = Keys.F4;
    open.Click += delegate
    {
      SmartControl dropDownControl = new SmartControl();
      dropDownControl.KeyUp += ( sender, e ) => Console.WriteLine( "KeyUp: " + e.KeyCode );
      dropDownControl.KeyDown += ( sender, e ) =>
      {
        Console.WriteLine( "KeyDown: " + e.KeyCode );
        if( e.KeyCode == Keys.Escape )
        {
          // Closing alone would leave DropDownForm pointing at a closed form, so the property is
          // cleared right after.
          control.DropDownForm.Close();
          control.DropDownForm = null;
        }
      };
      control.DropDownForm = new DropDownForm( dropDownControl );
      control.DropDownForm.Show( form );
    };
    control.Items.Add( open );

    Application.Run( form );
  }
}
