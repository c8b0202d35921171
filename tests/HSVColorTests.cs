/*
 * Checks HSVColor conversion. Orange (255,128,0) gives a hue of about 30 with full saturation and
 * value, and converts back exactly. A gray gives zero saturation and also round-trips. A
 * saturation of 1.5 is rejected.
 */
using System;
using System.Drawing;
using Xceed.Utils.Drawing;
using Xunit;

public class HSVColorTests
{
  [Fact]
  public void ConvertsToHSVAndBack()
  {
    HSVColor hsv = new HSVColor( Color.FromArgb( 255, 128, 0 ) );
    // Precision 0 compares whole numbers, because the hue is 60·128/255 ≈ 30.12 rather than
    // exactly 30.
    Assert.Equal( 30, hsv.Hue, 0 );
    Assert.Equal( 1, hsv.Saturation );
    Assert.Equal( 1, hsv.Value );
    Assert.Equal( Color.FromArgb( 255, 128, 0 ).ToArgb(), hsv.ToColor().ToArgb() );

    hsv = new HSVColor( Color.FromArgb( 51, 51, 51 ) );
    Assert.Equal( 0, hsv.Saturation );
    Assert.Equal( Color.FromArgb( 51, 51, 51 ).ToArgb(), hsv.ToColor().ToArgb() );

    Assert.Throws<ArgumentOutOfRangeException>( () => new HSVColor( 0, 1.5, 1 ) );
  }
}
