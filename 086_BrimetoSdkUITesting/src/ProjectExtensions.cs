/*
 * Seeds a test project with sample data inside one transaction. It creates five static selection
 * sets and four points at the corners of a 10 by 10 square, and assigns each point to selection
 * sets by name. It returns the points' serial numbers for the test to use.
 */
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Testing
{
  public static class ProjectExtensions
  {
    /// <summary>
    /// Returns serials in creation order: point "1" at (0,0,0), "2" at (10,0,0), "3" at (10,10,0),
    /// "4" at (0,10,0). Throws if the view setup container holds no PointCollection.
    /// </summary>
    public static uint[] AddPointsAndSelectionSets(this IProject project)
    {
      uint[] pointSerials = null;
      // The transaction is committed explicitly; leaving the using block only disposes it.
      using (var trans = project.TransactionManager.StartTransaction())
      {
        // The begin mark opens a command-level span, and the end mark after the using block closes
        // it.
        project.TransactionManager.AddBeginMark(CommandGranularity.Command, "hello");
        // Takes the first PointCollection found in the view setup container.
        PointCollection pc = project.GetMemberContainer(MandatoryContainers.ViewSetup)
            .OfType<PointCollection>()
            .FirstOrDefault();
        if (pc == null)
        {
          throw new Brimeto.Vce.Core.AssemblyScanner.AssemblyScanningException("No Point collection found.");
        }

        // The sets must exist before the points are grouped, because the grouping below refers to
        // them by name.
        var selectionSets = project.GetMemberContainer(MandatoryContainers.SelectionSets);
        (selectionSets.Add(typeof(StaticSelection)) as StaticSelection).Name = "SS1";
        (selectionSets.Add(typeof(StaticSelection)) as StaticSelection).Name = "SS2";
        (selectionSets.Add(typeof(StaticSelection)) as StaticSelection).Name = "SS3";
        (selectionSets.Add(typeof(StaticSelection)) as StaticSelection).Name = "SS4";
        (selectionSets.Add(typeof(StaticSelection)) as StaticSelection).Name = "SS6";

        // Each point is added to the collection first and then gets a position and ID; its serial
        // number is then used to build the accessor that writes its selection-set grouping.
        var point1 = pc.Add(typeof(Point)) as Point;
        point1.AddPosition(new Point3D(0, 0, 0));
        point1.PointID = "1";
        ((IAccessSelectionSets)new StaticSelectionAccessor(Helper.GetHostProject(point1), point1.SerialNumber)).SetGrouping(new []{"SS1", "SS2"}, true, false);

        var point2 = pc.Add(typeof(Point)) as Point;
        point2.AddPosition(new Point3D(10, 0, 0));
        point2.PointID = "2";
        ((IAccessSelectionSets)new StaticSelectionAccessor(Helper.GetHostProject(point2), point2.SerialNumber)).SetGrouping(new []{"SS1", "SS3"}, true, false);

        var point3 = pc.Add(typeof(Point)) as Point;
        point3.AddPosition(new Point3D(10, 10, 0));
        point3.PointID = "3";
        ((IAccessSelectionSets)new StaticSelectionAccessor(Helper.GetHostProject(point3), point3.SerialNumber)).SetGrouping(new []{"SS1", "SS5"}, true, false);

        var point4 = pc.Add(typeof(Point)) as Point;
        point4.AddPosition(new Point3D(0, 10, 0));
        point4.PointID = "4";
        ((IAccessSelectionSets)new StaticSelectionAccessor(Helper.GetHostProject(point4), point4.SerialNumber)).SetGrouping(new []{"SS1"}, true, false);

        // Commits before the serials are read, so only points that were committed are returned.
        trans.Commit();

        pointSerials = new []
        {
          point1.SerialNumber,
          point2.SerialNumber,
          point3.SerialNumber,
          point4.SerialNumber,
        };
      }
      // Runs after the transaction has been disposed, closing the command span opened at the begin
      // mark.
      project.TransactionManager.AddEndMark(CommandGranularity.Command);
      return pointSerials;
    }
  }
}
