/*
 * Reports the station and offset of the cursor along the active alignment in plan views. The
 * constructor resolves the display-window service, which is used to recognise plan-type Hoops
 * views. ComputeLabeledValues reads the alignment from the shared properties and, for a profile
 * view, switches the station formatting to its reference alignment. It then finds the nearest
 * point on the horizontal geometry, first moving the cursor into the geometry's own coordinate
 * frame when its UCS is tilted. A success returns two label/value pairs; anything else returns two
 * empty strings.
 */
using System;
using System.Collections;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Client;
using Brimeto.Vce.Core.Components.PlanView;
using static Brimeto.Vce.Core.Components.WorldView;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Units;
using Brimeto.Vce.UserInterfaces.WPF;

using IPlanViewCanvas = Brimeto.Sdk.UI.WPF.IPlanViewCanvas;

namespace Brimeto.Sdk.UI
{
  public class StationOffsetComputer : IComputation
  {
    private static readonly string ItemLabel = String.Intern(ControllerStrings.StationOffsetComputer_ItemText);
    private static readonly string StationLabel = String.Intern(ControllerStrings.CoordinateScrollStationLabel);
    private static readonly string OffsetLabel = String.Intern(ControllerStrings.CoordinateScrollOffsetLabel);
    private readonly int atom = ComputationManager.AddAtom("ComputationManager.ActiveAlignment");
    /// <summary>
    /// Set to the horizontal geometry of the last alignment processed, just before the point
    /// search.
    /// </summary>
    private PolySeg m_ComputedPolySeg;
    private readonly IDisplayWindow m_displayWindow;

    public StationOffsetComputer()
    {
      // The service is resolved once, here, from the server's service provider.
      m_displayWindow = ((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IDisplayWindow)) as IDisplayWindow;
    }

    public string ItemText
    {
      get { return ItemLabel; }
    }

    public bool PropertyChanged(IDictionary properties, int atom)
    {
      // Only this computer's own entry is checked; the atom argument is not used.
      var item = (properties[this.atom] as IPolyseg);

      if (item != null)
        return true;

      return false;
    }

    public int RelativeOrder
    {
      // This is 10, the lowest order among the computers here.
      get { return 10; }
    }

    public string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
    {
      // Accepts a plan-view canvas, or a Hoops view whose view type equals the display window's
      // plan-view identifier.
      if (!(sendingView is IPlanViewCanvas || 
        (sendingView is IHoopsViewBase && ((IHoopsViewBase)sendingView).ViewType == m_displayWindow.HoopsPlanViewGUID)))
        return new[] { "", "" };
      
      try
      {
        var polyseg = properties[this.atom] as IPolyseg;
        // The same entry must implement both IPolyseg and IStationComputation.
        var user = properties[this.atom] as IStationComputation;

        if (polyseg == null || user == null)
          return new[] { String.Empty, String.Empty };

        if (user is ProfileView)
        {
          var pview = user as ProfileView;

          // A non-zero reference is looked up in the project's concordance. Only the station
          // formatting moves to that alignment; the geometry still comes from polyseg.
          if (pview.ReferenceAlignment != 0)
          {
            user = (pview.GetHostProject().Concordance.Lookup(pview.ReferenceAlignment)) as IStationComputation;

            if (user == null)
              return new[] { String.Empty, String.Empty };
          }
        }

        var hitPoint = new Point3D(viewContainerPosition.X, viewContainerPosition.Y);
        Point3D pickPoint;
        double station, offset, sloffset;
        Segment segment;
        PolySeg outerPolyseg = null;
        // An entity with no site gives blanks before any geometry is computed.
        if (((IProjectEntity)polyseg).GetSite() == null)
        {
          return new[] { String.Empty, String.Empty };
        }

        outerPolyseg = ((IHorizontalPolyseg)polyseg).ComputePolySeg() as PolySeg;
        bool bLabelStationAsLeftRight = false;

        if (polyseg is IHaveUcs)
        {
          var ucsHavingPolyseg = (IHaveUcs)polyseg;
          if (null != outerPolyseg.OCSToWorld)
          {
            // With a non-zero tilt, the cursor is mapped through the inverse of OCSToWorld, so the
            // search runs in the geometry's own frame.
            if (0 != Brimeto.Vce.ForeignCad.UCSHelper.GetUcsTiltToWorld(ucsHavingPolyseg))
            {
              // A downward tilt sets the flag that later flips the offset's sign, so a found
              // offset of 2.5 is reported as -2.5.
              if (Brimeto.Vce.ForeignCad.UCSHelper.GetUcsTiltToWorld(ucsHavingPolyseg) == Brimeto.Vce.ForeignCad.UCSHelper.UcsTilt.UcsTiltedDownwards)
                bLabelStationAsLeftRight = true;

              hitPoint = Matrix4D.Inverse(outerPolyseg.OCSToWorld).TransformPoint(hitPoint);
            }
          }
        }

        m_ComputedPolySeg = outerPolyseg;
        // The search is called with no extra constraints and returns false when no nearest point
        // is found.
        if (! outerPolyseg.FindPointFromPoint(hitPoint, null, null, out pickPoint, out segment, out sloffset, out station, out offset ))
          return new[] { String.Empty, String.Empty};

        if (bLabelStationAsLeftRight)
          offset = -offset;

			  // The cast expects a CoordinateDefinition. Any other definition throws here and
			  // takes the catch path.
			  var formattedStation = ((CoordinateDefinition)coordinateSystemDefinition).FormatStation(station, user);
        var formattedOffset = coordinateSystemDefinition.FormatDistance(offset);
        
        // Four entries, as two label/value pairs, unlike the two-entry blank results.
        return new[]
        {
          StationLabel,
          formattedStation,
          OffsetLabel,
          formattedOffset
        };
      }
      catch
      {
         // Clears the active alignment property before returning blanks.
         ComputationManager.UnsetSetActiveAlignmentProperty();                 
        return new[] { String.Empty, String.Empty };
      }
    }

    public void MouseLeft()
    {
    }
  }
}
