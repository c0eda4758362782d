/*
 * Captures a viewport's rectangle twice: in paper space straight from its center and size, and in
 * model space as the axis-aligned box around the view rectangle once the scale is undone and the
 * twist applied. That model-space box drives an overlap test against entity bounds, which
 * CheckContains uses to count entities. Layout names and a frozen-layer list are stored alongside,
 * for callers to set and query after construction.
 */
using Teigha.DatabaseServices;
using System.Collections.Generic;
using Teigha.Geometry;
using System;

namespace ExportLayout {
    public class ViewportModel {
        private List<String> _frozenLayers = new List<String>();

        public Point3d MinPointPS { get; private set; }
        public Point3d MaxPointPS { get; private set; }
        public Point3d CenterPS { get; private set; }

        public Point3d MinPointMS { get; private set; }
        public Point3d MaxPointMS { get; private set; }
        public Point3d CenterMS { get; private set; }

        public double Scale { get; private set; }
        public double TwistAngle { get; private set; }
        public Int32 Number { get; private set; }
        public Int32 Entities { get; private set; }
        public String WorkLayoutName { get; private set; }
        public String MainLayoutName { get; private set; }
        public Boolean WillExport { get; private set; }

        public ViewportModel(Viewport viewport, Boolean willExport) {
            Number = viewport.Number;
            // A non-positive custom scale becomes 1, so the model-space half sizes below never
            // divide by zero or flip sign.
            Scale = viewport.CustomScale > 0 ? viewport.CustomScale : 1;
            Entities = 0;
            WillExport = willExport;

            var centerX_PS = viewport.CenterPoint.X;
            var centerY_PS = viewport.CenterPoint.Y;
            var minPointX_PS = centerX_PS - viewport.Width * 0.5;
            var minPointY_PS = centerY_PS - viewport.Height * 0.5;
            var maxPointX_PS = centerX_PS + viewport.Width * 0.5;
            var maxPointY_PS = centerY_PS + viewport.Height * 0.5;

            // ViewCenter is rotated by the negative twist about the origin, then offset by the
            // view target's X and Y to give the model-space center.
            var offsetVector = viewport.ViewCenter.RotateBy(-viewport.TwistAngle, Point2d.Origin);

            var centerX_MS = offsetVector.X + viewport.ViewTarget.X;
            var centerY_MS = offsetVector.Y + viewport.ViewTarget.Y;
            // Dividing paper size by scale gives model size; e.g. width 200 at scale 0.5 spans 400
            // model units, 200 on each side of the center.
            var minPointX_MS = centerX_MS - viewport.Width * 0.5 / Scale;
            var minPointY_MS = centerY_MS - viewport.Height * 0.5 / Scale;
            var maxPointX_MS = centerX_MS + viewport.Width * 0.5 / Scale;
            var maxPointY_MS = centerY_MS + viewport.Height * 0.5 / Scale;

            TwistAngle = viewport.TwistAngle;

            //Compute the points and the center and find the min and max
            //coordinates to form the AABB
            var viewCenter = new Point2d(centerX_MS, centerY_MS);
            var points = new List<Point2d>();

            // The corners are turned by the twist about the center, so the rectangle may be
            // tilted; their min and max form the enclosing box.
            points.Add(new Point2d(minPointX_MS, minPointY_MS).RotateBy(TwistAngle, viewCenter));
            points.Add(new Point2d(maxPointX_MS, minPointY_MS).RotateBy(TwistAngle, viewCenter));
            points.Add(new Point2d(maxPointX_MS, maxPointY_MS).RotateBy(TwistAngle, viewCenter));
            points.Add(new Point2d(minPointX_MS, maxPointY_MS).RotateBy(TwistAngle, viewCenter));

            // Infinities seed the running min and max so the first corner always replaces them.
            double mpX = double.PositiveInfinity, mpY = double.PositiveInfinity;
            double MpX = double.NegativeInfinity, MpY = double.NegativeInfinity;

            foreach (var p in points) {
                mpX = Math.Min(mpX, p.X);
                mpY = Math.Min(mpY, p.Y);
                MpX = Math.Max(MpX, p.X);
                MpY = Math.Max(MpY, p.Y);
            }

            MinPointPS = new Point3d(minPointX_PS, minPointY_PS, 0);
            MaxPointPS = new Point3d(maxPointX_PS, maxPointY_PS, 0);
            CenterPS = new Point3d(centerX_PS, centerY_PS, 0);

            MinPointMS = new Point3d(mpX, mpY, 0);
            MaxPointMS = new Point3d(MpX, MpY, 0);
            CenterMS = new Point3d(centerX_MS, centerY_MS, 0);
        }

        public void CheckContains(Entity entity) {
            if (ContainsMS(entity)) {
                // Entities only grows here, so calling again with the same entity counts it again.
                Entities++;
            }
        }

        public Boolean ContainsMS(Entity entity) {
            // Entities without bounds are never counted as inside.
            if (entity.Bounds == null) {
                return false;
            }
            Extents3d extents = entity.Bounds.Value;
            // Boxes overlap when their ranges intersect on both axes; touching edges and partial
            // overlap both return true.
            Boolean contains = MinPointMS.X <= extents.MaxPoint.X && extents.MinPoint.X <= MaxPointMS.X &&
                MinPointMS.Y <= extents.MaxPoint.Y && extents.MinPoint.Y <= MaxPointMS.Y;
            return contains;
        }

        public override string ToString() {
            // The box midpoint equals CenterMS, because rotating about the center keeps the
            // enclosing box symmetric.
            var cX_MS = (MinPointMS.X + MaxPointMS.X) * 0.5;
            var cY_MS = (MinPointMS.Y + MaxPointMS.Y) * 0.5;
            // Full extent of the model-space box along each axis.
            var hW = MaxPointMS.X - MinPointMS.X;
            var hH = MaxPointMS.Y - MinPointMS.Y;

            return $"Viewport: {Number}, Scale = {Scale}\r\n" +
                $"Center: ({cX_MS}, {cY_MS})\r\n" +
                $"Size: {hW} * {hH}\r\n" +
                $"Entities: {Entities}";
        }

        public void SetWorkLayoutName(String name) {
            WorkLayoutName = name;
        }

        public void SetMainLayoutName(String name) {
            MainLayoutName = name;
        }

        public void AddFrozenLayer(String layerName) {
            _frozenLayers.Add(layerName);
        }

        public Boolean IsFrozen(String layerName) {
            // Matching is exact and case-sensitive; the list accepts duplicates.
            return _frozenLayers.Contains(layerName);
        }

        public Boolean IsValid {
            get {
                // A box with no extent on either axis is invalid.
                return MinPointMS.X < MaxPointMS.X && MinPointMS.Y < MaxPointMS.Y;
            }
        }
    }
}
