using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.KOF
{
  class KOFUtilities
  {
    /// <summary>The serial number of the project's layer with the given name (the default name where none is given), made where the project has none.</summary>
    internal static uint DetermineLayer(string defaultName, string layerName, Project project)
    {
      string name = string.IsNullOrEmpty(layerName) ? defaultName : layerName;
      var layers = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Layers);
      foreach (var member in layers)
      {
        if (member is Layer existing && existing.Name == name)
          return existing.SerialNumber;
      }
      var layer = (Layer)layers.Add(typeof(Layer));
      layer.Name = name;
      return layer.SerialNumber;
    }
  }
}
