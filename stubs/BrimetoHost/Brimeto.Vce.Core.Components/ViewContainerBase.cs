// Stand-in for Brimeto.Vce.Core.Components.ViewContainerBase of the host application's SDK: a container whose members
// are shown in views, picked by an aperture and snapped to. Members are located by their positions (IPointLocation).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Logging;

namespace Brimeto.Vce.Core.Components
{
    public class ViewContainerBase : EntityContainerBase, ISpacialMemberManagement
    {
        public ViewContainerBase(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial numbers of the members located inside the aperture (an aperture given as limits).</summary>
        private List<uint> Inside(IPickAperature aperture)
        {
            if (!(aperture is Limits3D limits)) return new List<uint>();
            return this.OfType<IPointLocation>().Where(member => limits.Contains(member.Position)).Select(member => ((ISnapIn)member).SerialNumber).ToList();
        }

        public virtual ICollection Pick(IQueryCache cache, IPickAperature aperture) => Inside(aperture);

        public virtual ICollection Pick(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections) => Inside(aperture);

        public virtual ICollection PickEnclosed(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections) => Inside(aperture);

        public virtual ICollection PickEnclosedAndCrossing(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections) => Inside(aperture);

        public virtual Dictionary<uint, IEnumerable<string>> PickComponents(IQueryCache cache, IPickAperature aperture)
            => Inside(aperture).ToDictionary(serial => serial, serial => (IEnumerable<string>)new string[0]);

        public virtual bool RunningSnap(SnapMode[] runningSnaps, ICollection candidates, IPickAperature aperture, Point3D point, Point3D anchor, IGiveCameraContext camera,
            out Point3D snappedPoint, out SnapMode snapMode, out uint snappedSerial)
            => RunningSnap(runningSnaps, candidates, aperture, point, anchor, camera, out snappedPoint, out snapMode, out snappedSerial, false);

        /// <summary>
        /// Snaps to the position of the candidate nearest the point, with the first running snap that is not None or
        /// Never; with preferAnchor, a candidate at the anchor wins.
        /// </summary>
        public virtual bool RunningSnap(SnapMode[] runningSnaps, ICollection candidates, IPickAperature aperture, Point3D point, Point3D anchor, IGiveCameraContext camera,
            out Point3D snappedPoint, out SnapMode snapMode, out uint snappedSerial, bool preferAnchor)
        {
            snappedPoint = Point3D.Undefined;
            snapMode = SnapMode.None;
            snappedSerial = 0;
            SnapMode mode = (runningSnaps ?? new SnapMode[0]).FirstOrDefault(m => m != SnapMode.None && m != SnapMode.Never);
            if (mode == SnapMode.None || candidates == null) return false;
            double best = double.MaxValue;
            foreach (object candidate in candidates)
            {
                if (!(candidate is uint serial) || !(Lookup(serial) is IPointLocation located) || located.Position.IsUndefined) continue;
                double distance = point.IsUndefined ? 0.0 : Point3D.Distance(point, located.Position);
                if (preferAnchor && !anchor.IsUndefined && Point3D.Distance(anchor, located.Position) <= 1e-9) distance = -1.0;
                if (distance < best)
                {
                    best = distance;
                    snappedPoint = located.Position;
                    snappedSerial = serial;
                }
            }
            if (snappedSerial == 0) return false;
            snapMode = mode;
            return true;
        }
            /// <summary>Whether the container's graphics cache is paused.</summary>
        public bool GraphicsCachePaused { get; private set; }

        public void PauseGraphicsCache(bool pause) => GraphicsCachePaused = pause;

        /// <summary>The coordinate system of the view's members (a plain grid unless set).</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition CoordinateSystemDefinition { get; set; } = Brimeto.Vce.Core.GridCoordinateSystem.Instance;
    }
}
