// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ISpacialMemberManagement of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Logging;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Geometry;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A container that places its members in space.</summary>
    public interface ISpacialMemberManagement
    {
            /// <summary>Serial numbers of the members the aperture touches.</summary>
        ICollection Pick(IQueryCache cache, IPickAperature aperture);
        ICollection Pick(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections);
        ICollection PickEnclosed(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections);
        ICollection PickEnclosedAndCrossing(IQueryCache cache, IPickAperature aperture, ref Dictionary<uint, ICollection> referencedSelections);
        /// <summary>The members the aperture touches, each with the names of the components touched.</summary>
        Dictionary<uint, IEnumerable<string>> PickComponents(IQueryCache cache, IPickAperature aperture);
        /// <summary>Snaps the point with the first running snap that finds something among the candidates.</summary>
        bool RunningSnap(SnapMode[] runningSnaps, ICollection candidates, IPickAperature aperture, Point3D point, Point3D anchor, IGiveCameraContext camera,
            out Point3D snappedPoint, out SnapMode snapMode, out uint snappedSerial);
        bool RunningSnap(SnapMode[] runningSnaps, ICollection candidates, IPickAperature aperture, Point3D point, Point3D anchor, IGiveCameraContext camera,
            out Point3D snappedPoint, out SnapMode snapMode, out uint snappedSerial, bool preferAnchor);
}
}
