// Stand-in for Brimeto.Vce.UI.Controls.HoopsViewBase of the host application: the base of its graphics views (a view control
// the edits' cursors draw in), the token that keeps the views' mouse input off while it lives, and its world-to-screen transform.
using System;
using System.Threading;

namespace Brimeto.Vce.UI.Controls
{
    public class HoopsViewBase : ViewBase, Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor
    {
        private static int mouseInputDisableCount;

        /// <summary>Whether a token keeps the views' mouse input off.</summary>
        public static bool MouseInputDisabled => Volatile.Read(ref mouseInputDisableCount) > 0;

        public static IDisposable GetMouseInputDisableToken()
        {
            Interlocked.Increment(ref mouseInputDisableCount);
            return new Token();
        }

        private sealed class Token : IDisposable
        {
            private int disposed;

            public void Dispose()
            {
                if (Interlocked.Exchange(ref disposed, 1) == 0)
                    Interlocked.Decrement(ref mouseInputDisableCount);
            }
        }
            /// <summary>The view's size on screen, in pixels.</summary>
        public int Width { get; set; } = 800;
        public int Height { get; set; } = 600;

        /// <summary>The world-to-screen transform of the view.</summary>
        public Brimeto.Vce.Geometry.Matrix4D WorldToScreen { get; set; } = new Brimeto.Vce.Geometry.Matrix4D();

        public Brimeto.Vce.Geometry.Point3D TransformWorldToScreen(Brimeto.Vce.Geometry.Point3D world)
            => System.Linq.Enumerable.First(WorldToScreen.TransformPoints(new[] { world }));
    
        /// <summary>Page (screen) and project positions through the view's world-to-screen transform.</summary>
        public override Brimeto.Vce.Geometry.Point3D ConvertProjectToPage(Brimeto.Vce.Geometry.Point3D point)
            => point.IsUndefined ? point : TransformWorldToScreen(point);

        public override Brimeto.Vce.Geometry.Point3D ConvertPageToProject(Brimeto.Vce.Geometry.Point3D point)
            => point.IsUndefined ? point : System.Linq.Enumerable.First(Brimeto.Vce.Geometry.Matrix4D.Inverse(WorldToScreen).TransformPoints(new[] { point }));

        public override Brimeto.Vce.Geometry.Point3D PickLocation(System.Drawing.Point point)
            => System.Linq.Enumerable.First(Brimeto.Vce.Geometry.Matrix4D.Inverse(WorldToScreen).TransformPoints(new[] { new Brimeto.Vce.Geometry.Point3D(point.X, point.Y, 0) }));

        private uint viewFilter;

        /// <summary>The serial number of the view filter the view draws with (a plan view keeps its own).</summary>
        public uint ViewFilter
        {
            get => this is Brimeto.Vce.UI.HoopsControls.HoopsPlanView plan ? plan.ViewFilter : viewFilter;
            set { if (this is Brimeto.Vce.UI.HoopsControls.HoopsPlanView plan) plan.ViewFilter = value; else viewFilter = value; }
        }

        private Brimeto.Vce.Interfaces.SnapIn.IMemberManagement viewContainer;

        /// <summary>The container the view shows (a view that keeps its own answers with it).</summary>
        public Brimeto.Vce.Interfaces.SnapIn.IMemberManagement ViewContainer
        {
            get => ((Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor)this).ViewContainer;
            set => viewContainer = value;
        }

        /// <summary>How many times the view was told to show the gesture dispatcher's cursor again.</summary>
        public int DispatcherCursorShows { get; private set; }

        public void ShowDispatcherCursor() => DispatcherCursorShows++;

        // The view as the UI SDK's cursors see it: no user coordinate system, no snaps, no selection of its own, no drawing control
        // (the graphics engine is not here); screen points go back to the world through the view's transform.
        Brimeto.Vce.Geometry.Matrix4D Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.UCSToWorld => null;
        Brimeto.Vce.Geometry.Matrix4D Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.WorldToUCS => null;
        Brimeto.Sdk.UserInterfaces.ViewCursorType Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.HostCursor { get; set; }
        Brimeto.Sdk.Interfaces.UI.VceModifierKeys Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.VceModifierKeys => default(Brimeto.Sdk.Interfaces.UI.VceModifierKeys);
        private Brimeto.Sdk.UserInterfaces.CursorDisplayControl cursorDisplay;
        Brimeto.Sdk.UserInterfaces.CursorDisplayControl Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.CursorDisplayControl
            => cursorDisplay ?? (cursorDisplay = new Brimeto.Sdk.UserInterfaces.CursorDisplayControl());
        Brimeto.Vce.Interfaces.SnapIn.IMemberManagement Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.ViewContainer => viewContainer;
        bool Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.LeftRightButtonsDown => false;
        System.Collections.Generic.IReadOnlyDictionary<uint, System.Collections.Generic.IDictionary<Guid, System.Collections.Generic.IReadOnlyList<int>>> Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.SubSelectedTriangles { get; }
            = new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.IDictionary<Guid, System.Collections.Generic.IReadOnlyList<int>>>();
        System.Collections.Generic.IReadOnlyDictionary<uint, System.Collections.Generic.IReadOnlyList<uint>> Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.SubSelectedSourcedSnapIns { get; }
            = new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.IReadOnlyList<uint>>();
        bool Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.SupportsVisualSnaps() => false;
        Brimeto.Vce.Geometry.Point3D Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.TransformScreenToWorld(Brimeto.Vce.Geometry.Point3D screenPoint)
            => System.Linq.Enumerable.First(Brimeto.Vce.Geometry.Matrix4D.Inverse(WorldToScreen).TransformPoints(new[] { screenPoint }));
        void Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.SetSnapFromPoint(Brimeto.Vce.Geometry.Point3D point) { }
        void Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.InvalidateSelectionForVisualSnaps(bool invalidate) { }
        bool Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.GetSnapPoint(out Brimeto.Vce.Geometry.Point3D snapPoint, out Brimeto.Vce.Interfaces.SnapIn.SnapMode snapMode, out uint snappedTo)
        {
            snapPoint = Brimeto.Vce.Geometry.Point3D.Undefined;
            snapMode = default(Brimeto.Vce.Interfaces.SnapIn.SnapMode);
            snappedTo = 0;
            return false;
        }
        void Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.GetObjectSnapUnderCursor(System.Drawing.Point screenPoint, Brimeto.Vce.Interfaces.SnapIn.SnapMode[] runningSnaps, Brimeto.Sdk.Interfaces.UI.SnappingFilterFuncDelegate snappingFilter) { }
        Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.NewDrawingControl(int penWidth, System.Drawing.Color penColor, Brimeto.Sdk.Interfaces.UI.ReasonToDraw reason) => null;
        void Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.RemoveCadGrips() { }
        void Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor.RemoveSnapsAndSnapPoints() { }
}
}
