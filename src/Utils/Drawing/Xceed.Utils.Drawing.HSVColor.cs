/*
 * Converts colors between System.Drawing RGB and hue-saturation-value form, with hue in degrees
 * from 0 up to 360 and saturation and value from 0 to 1. Building from a Color runs RGBToHSV,
 * which stores its results through the range-checking property setters; ToColor runs the reverse
 * mapping on the stored fields.
 */
namespace Xceed.Utils.Drawing
{
  using System;
  using System.Drawing;

  internal class HSVColor
  {
    private double m_hue = 0;
    private double m_saturation = 0;
    private double m_value = 0;

    public HSVColor( Color color )
    {
      RGBToHSV( color );
    }

    public HSVColor( double hue, double saturation, double value )
    {
      this.Hue = hue;
      this.Saturation = saturation;
      this.Value = value;
    }

    public double Hue
    {
      get
      {
        return m_hue;
      }
      set
      {
        if( value < 0 || value > 360 )
          throw new ArgumentOutOfRangeException( "Hue", value, "The hue must be a between 0 and 360." );

        // A hue of 360 is stored as 0, so both ends of the range give the same color.
        m_hue = ( value == 360.0 ) ? 0 : value;
      }
    }

    public double Saturation
    {
      get
      {
        return m_saturation;
      }
      set
      {
        if( value < 0 || value > 1 )
          throw new ArgumentOutOfRangeException( "Saturation", value, "The saturation must be a between 0 and 1." );

        m_saturation = value;
      }
    }

    public double Value
    {
      get
      {
        return m_value;
      }
      set
      {
        if( value < 0 || value > 1 )
          throw new ArgumentOutOfRangeException( "Value", value, "The value must be a between 0 and 1." );

        m_value = value;
      }
    }

    public Color ToColor()
    {
      return HSVToRGB();
    }

    private Color HSVToRGB()
    {
      double r = 0.0;
      double g = 0.0;
      double b = 0.0;

      // With no saturation the color is a gray: all three channels equal the value and the hue is
      // ignored.
      if( m_saturation == 0.0 )
      {
        r = m_value;
        g = m_value;
        b = m_value;
      }
      else
      {
        if( m_hue == 360.0 )
          m_hue = 0;

        // The hue falls into one of six 60-degree sectors; hueIndex picks the sector and
        // valueFraction the position inside it, e.g. hue 90, saturation 1, value 1 gives index 1,
        // fraction 0.5, p 0, q 0.5, t 0.5, so case 1 yields r 0.5, g 1, b 0.
        double sliceOfHue = ( m_hue / 60 );
        int hueIndex = (int)Math.Floor( sliceOfHue );
        double valueFraction = sliceOfHue - hueIndex;
        double p = m_value * ( 1 - m_saturation );
        double q = m_value * ( 1 - ( m_saturation * valueFraction ) );
        double t = m_value * ( 1 - ( m_saturation * ( 1 - valueFraction ) ) );

        switch( hueIndex )
        {
          case 0:
            r = m_value;
            g = t;
            b = p;
            break;

          case 1:
            r = q;
            g = m_value;
            b = p;
            break;

          case 2:
            r = p;
            g = m_value;
            b = t;
            break;

          case 3:
            r = p;
            g = q;
            b = m_value;
            break;

          case 4:
            r = t;
            g = p;
            b = m_value;
            break;

          case 5:
            r = m_value;
            g = p;
            b = q;
            break;
        }
      }

      // The cast truncates, so 0.5 * 255 = 127.5 becomes 127.
      return Color.FromArgb( (int)( r * 255 ), (int)( g * 255 ), (int)( b * 255 ) );
    }

    private void RGBToHSV( Color color )
    {
      // Channels are scaled from 0-255 to 0-1 so saturation and value come out in the 0-1 range.
      double r = (double)color.R / 255;
      double g = (double)color.G / 255;
      double b = (double)color.B / 255;

      double theHue  = 0.0;
      double theSaturation = 0.0;
      double theValue  = 0.0;

      //Select the largest color value as the value (a.k.a. Brightness) measure.
      theValue  = Math.Max( Math.Max( r, g ), b );
      double minValue = Math.Min( Math.Min( r, g ), b );

      // Calcultate the Saturation: it's the ratio of the difference betwwen Max and Min divided by Max
      if( theValue != 0.0 )
      {
        // For example r 1, g 0.5, b 0 gives saturation (1 - 0) / 1 = 1.
        theSaturation = ( theValue - minValue ) / theValue;
      }
      else
      {
        theSaturation = 0.0;
      }

      // Calculate the hue.
      if( theSaturation == 0.0 )
      {
        theHue  = 0.0;
      }
      else
      {
        double colorRange = theValue - minValue;

        // Ties for the largest channel go to red, then green; the offsets 0, 2 and 4 give hue in
        // sector units from -1 to 5, e.g. r 1, g 0, b 0.5 gives -0.5, which becomes -30 and then
        // 330 degrees.
        if( r == theValue  )
        {
          theHue = ( g - b ) / colorRange;
        }
        else if( g == theValue  )
        {
          theHue = 2.0 + ( b - r ) / colorRange;
        }
        else
        {
          theHue = 4.0 + ( r - g ) / colorRange;
        }
      }

      theHue  *= 60; // Convert value in HSV Cone to degrees.

      if( theHue  < 0.0 )
      {
        theHue  += 360; // Make sure the angle greater than 0.
      }

      this.Hue = theHue;
      this.Saturation = theSaturation;
      this.Value =  theValue;
    }
  }
}
