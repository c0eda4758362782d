/*
 * Asks for one new linestring element. The segment keyword selects a segment and location pair,
 * and each of the two collects its input and returns a setter. The result is a delegate that
 * builds the element later and applies both setters. A mode change restarts the loop with the
 * current keyword, and a cancelled input returns null.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations;
using Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments;
using Brimeto.Vce.Alignment.Linestring;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
	/// <summary>
	/// Helper to create element for linestring
	/// </summary>
	public class SegmentHelper
	{
		/// <summary>
		/// Create element, will create segment or location(s)
		/// </summary>
		/// <param name="platform"></param>
		/// <returns></returns>
		public static async Task<Func<IElement>> CreateElement(ICommandLineCommandPlatform platform, InputHelper inputHelper)
		{
			var wasSetSegmentValue = false;
			var oldKeyword = inputHelper.SegmentKeyword;

			SegmentBase segment = null;
			LocationBase location = null;

			System.Action<IElement> setSegmentValue = null;
			System.Action<IElement> setLocationValue = null;

			while (platform.CommandRunning && !wasSetSegmentValue)
			{
				// Set from whether a last element exists; segments and locations read it through
				// the shared inputHelper.
				inputHelper.IsFirstInput = inputHelper.LastElement != null;

				setSegmentValue = null;
				setLocationValue = null;
				// Starts true so that a segment needing no input counts as done.
				wasSetSegmentValue = true;

				(segment, location) = ToLocationSegment(inputHelper.SegmentKeyword);

				// A null pair means the keyword is unknown. The error is shown, the keyword is
				// reset to its value on entry, and the loop prompts again.
				if (segment == null || location == null)
				{
					wasSetSegmentValue = false;
					platform.WriteToConsole(StringTable.CommandLine_LinestringHelpers_SegmentHelper_Error_NotSupported);
					inputHelper.SegmentKeyword = oldKeyword;
					continue;
				}

				if (segment.NeedInput)
				{
					var results = await segment.GetSetValueMethod(platform, inputHelper);
					wasSetSegmentValue = results.Item1;
					setSegmentValue = results.Item2;
				}

				// A mode change, such as a new keyword, restarts the loop; any other failure
				// returns null to signal cancellation.
				if (!wasSetSegmentValue)
				{
					if (inputHelper.ModeChanged)
						continue;

					return null;
				}

				wasSetSegmentValue = true;

				if (location.NeedInput)
				{
					// Only the Arc mapping sets this flag. That location receives the segment type
					// and setter so it can preview the arc under the cursor.
					if (location.NeedSegmentValueToShwoGDICursor)
						location.SetSegmentValue = (segment.SegmentType, setSegmentValue);

					var results = await location.GetSetValueMethod(platform, inputHelper);
					wasSetSegmentValue = results.Item1;
					setLocationValue = results.Item2;
				}

				// Failing here with a mode change leaves the flag false, so the loop runs again.
				if (!wasSetSegmentValue)
				{
					if (!inputHelper.ModeChanged)
						return null;
				}
			}

			// Creation is deferred. The delegate captures the segment, location and setters from
			// the last pass.
			return () => Create(segment.SegmentType, location.LocationType, setSegmentValue, setLocationValue);
		}

		private static (SegmentBase segment, LocationBase location) ToLocationSegment(string str)
		{
			if (str != null)
			{
				switch (str)
				{
					case InputHelper.kwStraight:
						return (new Straight(), new XYZLocation());

					case InputHelper.kwDeflectionAngle:
						return (new DeflectionStraight(), new ComputedLocation());

					case InputHelper.kwTangentArc:
					{
						// One ComputedXYZLocation instance is shared, so the tangent arc segment
						// and its location work on the same object.
						var tang = new ComputedXYZLocation();
						return (new TangentArc(tang), tang);
					}

					case InputHelper.kwArc:
						return (new Arc(), new XYZLocation() { NeedSegmentValueToShwoGDICursor = true });

					case InputHelper.kwSmoothCurve:
						return (new SmoothCurve(), new XYZLocation());

					case InputHelper.kwBestFitArc:
						return (new BestFitArc(), new XYZLocation());

					case InputHelper.kwPIArc:
						return (new PIArc(), new XYZLocation() { SkipElevation = true });
				}
			}

			return (null, null);
		}

		private static IElement Create(Type elementType, Type locationType, Action<IElement> beforeInitialElement, Action<IElement> afterInitialElement)
		{
			var ret = ElementFactory.Create(elementType, locationType);

			// The segment setter always runs before the location setter, and either one may be
			// null and is then skipped.
			beforeInitialElement?.Invoke(ret);

			afterInitialElement?.Invoke(ret);

			return ret;
		}
	}
}
