/*
 * Sends real keystrokes through SendKeys. The tests check that a SmartControl clicks matching
 * shortcut items while other keys reach the focused text box, and that it ignores a shortcut while
 * another form is active. They also check that key events go to the innermost nested drop-down.
 * Show activates a form and focuses its second control, and Pump runs the message loop until a
 * condition holds or ten seconds pass.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Forms;
using Xunit;

public class KeyboardHookTests
{
  [Fact]
  public void ShortcutClicksItemAndOtherKeysReachTheFocusedControl()
  {
    SmartControl control = new SmartControl();
    SmartItem item = new SmartItem();
    item.Shortcut = Keys.Control | Keys.A;
    int clicks = 0;
    item.Click += delegate { clicks++; };
    control.Items.Add( item );
    TextBox textBox = new TextBox();

    using( Form form = Show( control, textBox ) )
    {
      // Types a, Ctrl+A and b: the shortcut is swallowed and clicks once, so the box ends up with
      // "ab".
      SendKeys.SendWait( "a^ab" );
      Pump( () => textBox.Text.Length > 1 );
      Assert.Equal( 1, clicks );
      Assert.Equal( "ab", textBox.Text );

      TextBox otherBox = new TextBox();
      // This form has no SmartControl; Ctrl+A sent while it is active must leave the click count
      // at 1.
      using( Form other = Show( new Control(), otherBox ) )
      {
        SendKeys.SendWait( "^ab" );
        Pump( () => otherBox.Text != "" );
        Assert.Equal( 1, clicks );
      }
    }
  }

  [Fact]
  public void KeysGoToTheInnermostDropDown()
  {
    SmartControl control = new SmartControl();
    SmartControl inner = new SmartControl();
    control.DropDownForm = new DropDownForm( new SmartControl() );
    // Two levels of drop-down, where inner is the drop-down of the first drop-down's control; only
    // inner should see the key.
    control.DropDownForm.SmartControl.DropDownForm = new DropDownForm( inner );
    string seen = "";
    inner.KeyDown += ( s, e ) => seen += "down " + e.KeyCode;
    inner.KeyUp += ( s, e ) => seen += " up " + e.KeyCode;

    using( Form form = Show( control, new TextBox() ) )
    {
      SendKeys.SendWait( "x" );
      Pump( () => seen.Contains( "up" ) );
      Assert.Equal( "down X up X", seen );
    }
  }

  private static Form Show( params Control[] controls )
  {
    Form form = new Form();
    form.Controls.AddRange( controls );
    form.Show();
    form.Activate();
    Pump( () => Form.ActiveForm == form );
    // Focuses the second control, so callers must pass at least two controls with the target text
    // box second.
    controls[ 1 ].Focus();
    return form;
  }

  private static void Pump( Func<bool> done )
  {
    // The ten-second cap keeps a test from hanging if the condition never holds; the assertions
    // that follow then report the failure.
    DateTime end = DateTime.Now.AddSeconds( 10 );
    while( !done() && DateTime.Now < end )
      Application.DoEvents();
  }
}
