using System;
namespace Brimeto.Sdk.UI.Testing
{


  public class SliderControlFake : UIElementAdapterFake, ISliderControlAdapter
  {
    private double m_Value;

    public double Minimum { get; set; }

    public double Maximum { get; set; }

    public double Value
    {
      get => m_Value;
      set
      {

        // object.Equals compares the boxed doubles by value, so a repeat of the same value is
        // ignored; NaN is treated as equal to NaN, so NaN set twice notifies once.
        if (object.Equals(value, m_Value))
        {
          return;
        }
        // The value is stored as given, without being limited to Minimum and Maximum, and the
        // callback receives the new value.
        m_Value = value;
        OnValueChangedAction?.Invoke(m_Value);
      }
    }

    public Brimeto.Sdk.UI.CuiOrientation Orientation { get; set; }

    public double TickFrequency { get; set; }

    public Action<double> OnValueChangedAction { get ; set ; }
  }
}
