/*
 * A form that hosts one SmartControl, added as its child in the constructor and exposed through
 * SmartControl so nested drop-downs can be reached.
 */
using System.Windows.Forms;

namespace Xceed.SmartUI.Forms
{
  public class DropDownForm : Form
  {
    public DropDownForm( SmartControl smartControl )
    {
      m_smartControl = smartControl;
      this.Controls.Add( smartControl );
    }

    public SmartControl SmartControl
    {
      get
      {
        return m_smartControl;
      }
    }

    private SmartControl m_smartControl;
  }
}
