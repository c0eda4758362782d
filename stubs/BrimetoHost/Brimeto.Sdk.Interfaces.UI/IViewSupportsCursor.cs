// Stand-in for Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.Interfaces.UI
{
    public interface IViewSupportsCursor
    {
        Matrix4D UCSToWorld { get; }
        Matrix4D WorldToUCS { get; }
        ViewCursorType HostCursor { get; set; }
        VceModifierKeys VceModifierKeys { get; }
        CursorDisplayControl CursorDisplayControl { get; }
        IMemberManagement ViewContainer { get; }
        bool LeftRightButtonsDown { get; }
        IReadOnlyDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> SubSelectedTriangles { get; }
        IReadOnlyDictionary<uint, IReadOnlyList<uint>> SubSelectedSourcedSnapIns { get; }
        bool SupportsVisualSnaps();
        Point3D TransformScreenToWorld(Point3D screenPoint);
        void SetSnapFromPoint(Point3D point);
        void InvalidateSelectionForVisualSnaps(bool invalidate);
        bool GetSnapPoint(out Point3D snapPoint, out SnapMode snapMode, out uint snappedTo);
        void GetObjectSnapUnderCursor(Point screenPoint, SnapMode[] runningSnaps, SnappingFilterFuncDelegate snappingFilter);
        IViewNativeDrawingInstructions NewDrawingControl(int penWidth, Color penColor, ReasonToDraw reason);
        void RemoveCadGrips();
        void RemoveSnapsAndSnapPoints();
    }
}
