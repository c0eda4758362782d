/*
 * Builds a pick aperture from a box in model space: it keeps its own copy of the box, converts its
 * min and max corners to page coordinates through the window, and records the window's width and
 * height.
 */
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.ServiceInterfaces;

namespace Brimeto.Sdk.UI
{
  public class PickAperatureFromModel : PickAperature
  {
    public PickAperatureFromModel(IViewBase window, Limits3D modelAperature)
    {
      m_ModelAperature = (Limits3D)modelAperature.Clone();
      m_PixelAperature = new Limits3D(window.ConvertProjectToPage(m_ModelAperature.ptMin),
                                      window.ConvertProjectToPage(m_ModelAperature.ptMax));
      m_ScreenWidth = window.Width;
      m_ScreenHeigth = window.Height;
    }
  }
}
