// Stand-in for Brimeto.Vce.Interfaces.Geodetic.Optical.ICamera of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Geodetic.Optical
{
    /// <summary>A camera that took images from a station.</summary>
    public interface ICamera
    {
        /// <summary>The camera's exterior calibration: its rotations and its offset, and setting both.</summary>
        Brimeto.Vce.Geometry.BiVector3D BiVectorAngle { get; }

        Brimeto.Vce.Geometry.Vector3D VectorOffset { get; }

        void SetExteriorCalibration(Brimeto.Vce.Geometry.BiVector3D angles, Brimeto.Vce.Geometry.Vector3D offset);
    }
}
