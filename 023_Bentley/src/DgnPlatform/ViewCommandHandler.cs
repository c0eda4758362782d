using System;
using Bentley.DgnPlatform;

namespace Bentley.DgnPlatform
{
  public class ViewCommandHandler
  {
    const uint MaxViews = 8;

    // Puts the view described by viewInfo into the viewport; the viewport is only redrawn when updateView is set.
    public static void AddView (ViewInfo viewInfo, IndexedViewport vp, bool updateView)
      {
      viewInfo.SetViewOpen (true);
      viewInfo.MarkDirty ();
      vp.SetViewInfo (viewInfo);
      if (updateView)
        vp.SynchWithViewInfo (500);
      }

    public static void AddView (DgnFile file, ViewGroup viewGroup, IndexedViewport vp, bool updateView)
      {
      uint viewIndex = 0;
      do
        {
        ViewInfo viewInfo = viewGroup.GetViewInfo (viewIndex);
        // Flag 128 marks the group's active view; the first of at most eight views carrying it is
        // put into the viewport.
        if (0 != (viewInfo.GetViewGeomInfo ().Flags & 128))
          {
          //  The viewInfo for this view is already correct, there is nothing to do.
          if (viewInfo == vp.GetViewInfo ())
            return;

          // The group is saved before the view is shown.
          file.GetViewGroups ().UpdateViewGroup (viewGroup, false);
          AddView (viewInfo, vp, updateView);
          return;
          }
        viewIndex++;
        } while (viewIndex < MaxViews);

      //  No view of the group had the flag set, so it is set on the first view.
      ViewGeomInfo geomInfo = viewGroup.GetViewInfo (0).GetViewGeomInfo ();
      // With no view flagged, the first view is flagged, the group saved, and that view is put
      // into the viewport.
      geomInfo.Flags |= 128;
      file.GetViewGroups ().UpdateViewGroup (viewGroup, false);
      AddView (viewGroup.GetViewInfo (0), vp, updateView);
      }
  }
}
