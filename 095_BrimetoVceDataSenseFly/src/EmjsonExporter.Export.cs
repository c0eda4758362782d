namespace Brimeto.Vce.Data.SenseFly
{
  using System.Linq;

  using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
  using Brimeto.Vce.Data.Interfaces;
  using Brimeto.Vce.Interfaces.Client;

  public partial class EmjsonExporter
  {
    /// <summary>
    /// Writes the selected areas, as longitude and latitude, as the boundaries of a flight plan.
    /// </summary>
    public void Export(IProject iProject, IExportInputData inputData, string fileName)
    {
      var csd = CSDContainer.ProvideCSDContainer(iProject).CSD;
      var boundaries = GetPolysegs(inputData.Selection)
        .Select(polyseg => polyseg.Nodes().Select(node => csd.GridToGeodetic(node.Point)).ToList())
        .ToList();

      ExportToEmbotech(fileName, this.settings, boundaries, iProject);
    }
  }
}
