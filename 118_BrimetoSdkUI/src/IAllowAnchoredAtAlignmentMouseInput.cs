/*
 * Describes mouse input anchored at an alignment: the cursors it shows, its pick aperture setting
 * and the lookups that turn a point into an anchor point.
 */
using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Mouse input anchored at an alignment.
    /// </summary>
    public interface IAllowAnchoredAtAlignmentMouseInput
    {
        double PolysegExtend { get; set; }

        ISimpleCursor CrossHarCursor { get; }

        ISimpleCursor PickCursor { get; }

        IStationCursor StationCursor { get; }

        bool PickApertureEnabled { get; }

        bool ShowCrossHairCursor { get; }

        /// <summary>
        /// The three Find methods share one shape: a reference point goes in, the anchor point
        /// comes back, and its station and offset come out as out values.
        /// </summary>
        Point3D FindAnchorPoint(Point3D refPoint, out double station, out double offset);

        Point3D FindAnchorPointOnStationProvider(Point3D refPoint, out double station, out double offset);

        Point3D FindAnchorPointOnBaseLine(Point3D refPoint, out double station, out double offset);

        event EventHandler StationProviderChanged;

        void FireStationProviderChanged();
    }
}
