/*
 * Replaces a track info's two offsets with values interpolated at its parametric spline location,
 * then passes the result to an optional next creator.
 */
using Brimeto.Rw.Core.Interpolation.Functions;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Track.Geometry;

internal sealed class InterpolatedTrackInfoCreator : TrackInfoCreator
{
	private readonly IInterpolation _offsetInterpolation;
	private readonly TrackInfoCreator _stepIfPossible;

	internal InterpolatedTrackInfoCreator(IInterpolation offsetInterpolation, TrackInfoCreator stepIfPossible)
	{
		_offsetInterpolation = offsetInterpolation;
		_stepIfPossible = stepIfPossible;
	}

	public ILocalTrackInfo Create(ILocalTrackInfo info)
	{
		var offsets = _offsetInterpolation;
		var spl = info.ParametricSplineLocation;
		var localStation = spl;

		// Outside the interpolation's range, for example below MinX, the info passes on unchanged.
		if (localStation >= offsets.MinX && localStation <= offsets.MaxX)
		{
			var call = offsets.Evaluate(localStation);

			// The first evaluated value becomes the X offset and the second the Y offset.
			var offsetX = call[0];
			var offsetY = call[1];

			info = new LocalTrackInfo(localStation, info.LocalStation, info.TrackCenter,
				info.DirectionForward, info.Inclination, info.Gauge, info.GetCantOffset(),
				offsetX, offsetY, info.HeightReferenceRail, info.PositionReferenceRail,
				info.ReferenceGauge, info.CantBase);
		}

		// Without a next creator, the info is returned as is.
		if (_stepIfPossible != null)
		{
			return _stepIfPossible.Create(info);
		}

		return info;
	}
}
