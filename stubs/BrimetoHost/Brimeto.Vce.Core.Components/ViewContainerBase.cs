// Stand-in for Brimeto.Vce.Core.Components.ViewContainerBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Logging;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>A container whose members are placed in space and shown in views: picking and snapping are left to each kind of view container.</summary>
    public abstract class ViewContainerBase : EntityContainerBase, ISpacialMemberManagement
    {
        protected ViewContainerBase(uint serialNumber) : base(serialNumber) { }

        public abstract ICollection Pick(IQueryCache cache, IPickAperature aperture);
        public abstract ICollection Pick(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections);
        public abstract ICollection PickEnclosed(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections);
        public abstract ICollection PickEnclosedAndCrossing(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections);
        public abstract Dictionary<uint, IEnumerable<string>> PickComponents(IQueryCache cache, IPickAperature aperture);
        public abstract bool RunningSnap(SnapMode[] runningSnaps, ICollection candidates, IPickAperature aperture, Point3D point, Point3D anchor, IGiveCameraContext camera,
            out Point3D snappedPoint, out SnapMode snapMode, out uint snappedSerial);
        public abstract bool RunningSnap(SnapMode[] runningSnaps, ICollection candidates, IPickAperature aperture, Point3D point, Point3D anchor, IGiveCameraContext camera,
            out Point3D snappedPoint, out SnapMode snapMode, out uint snappedSerial, bool preferAnchor);
    }
}
