/*
 * Provides comparison and swap callbacks that order NFF data: triangle indices by centroid,
 * guidance entries by start offset, name or ID, and stream records by name. The triangle pair
 * works on a ushort[] of positions into the shared triangleList and reads sortByX to pick the
 * primary axis, so both statics must be set before a sort calls them. The static constructor
 * registers Finalization, which frees identificationManager, and then sets that manager to null.
 */
using System;
using Borland.Vcl;
using NFF.Units;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using NFFTypes;
namespace NFF.Units
{
	public sealed class NFF
    {
		internal static ushort currentSequence;
		internal static TObjectList triangleList;
		internal static bool sortByX;
		internal static TNFFFileSystemIdentificationStringMgr identificationManager;
		internal static string unknownValue = "Unknown";
		/// <summary>
		/// Compares two entries of the index array by the centroids of the triangles they point to:
		/// first on the axis chosen by sortByX, then on the other axis as a tie-break. Example with
		/// sortByX true: centroids (1,5) and (1,2) tie on X, so Y decides and the result is
		/// positive.
		/// </summary>
		internal static int CompareTrianglesByCentroid(object indices, int firstIndex, int secondIndex)
		{
			int result;
			// Equal positions return 0 without reading triangleList.
			if (firstIndex == secondIndex)
			{
				result = 0;
			}
			else
			{
				TriCalcs.TXYZ firstCentroid = (triangleList.get_Items(((ushort[])indices)[firstIndex]) as TTM.TTTMTriangle).Centroid();
				TriCalcs.TXYZ secondCentroid = (triangleList.get_Items(((ushort[])indices)[secondIndex]) as TTM.TTTMTriangle).Centroid();
				if (sortByX)
				{
					result = Borland.Vcl.Units.Math.CompareValue(firstCentroid.X, secondCentroid.X, 0.0d);
				}
				else
				{
					result = Borland.Vcl.Units.Math.CompareValue(firstCentroid.Y, secondCentroid.Y, 0.0d);
				}
				if (result == 0)
				{
					if (sortByX)
					{
						result = Borland.Vcl.Units.Math.CompareValue(firstCentroid.Y, secondCentroid.Y, 0.0d);
					}
					else
					{
						result = Borland.Vcl.Units.Math.CompareValue(firstCentroid.X, secondCentroid.X, 0.0d);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Partner of CompareTrianglesByCentroid, it reorders the index array in place and leaves
		/// triangleList itself untouched.
		/// </summary>
		internal static void SwapTriangleIndices(object indices, int firstIndex, int secondIndex)
		{
			if (firstIndex != secondIndex)
			{
				ushort saved = (((ushort[])indices)[firstIndex]);
				((ushort[])indices)[firstIndex] = (((ushort[])indices)[secondIndex]);
				((ushort[])indices)[secondIndex] = saved;
			}
		}
		/// <summary>
		/// Maps a guidance entry to the value used for ordering. Types before gtAlignment keep
		/// their real StartOffset. Hinge, ditch and batter collapse to 1e8, 1e9 and 1e10 times the
		/// sign of their offset, so a ditch at 3.5 becomes 1e9 and sorts after any positive hinge,
		/// with negatives mirrored. An offset of exactly 0 gives 0, and any other type at or past
		/// gtAlignment reaches the assertion call and keeps 0.
		/// </summary>
		internal static double GetGuidanceStartOffset(TNFFNamedGuidanceID guidanceId)
		{
			double startOffset = 0.0d;
			NFFGuidanceAlignmentType alignmentType = guidanceId.GuidanceAlignmentType;
			if (alignmentType >= NFFGuidanceAlignmentType.gtAlignment)
			{
				switch (alignmentType)
				{
					case NFFGuidanceAlignmentType.gtHinge:
					{
						startOffset = 100000000.0d * Borland.Vcl.Units.Math.Sign(guidanceId.StartOffset);
						break;
					}
					case NFFGuidanceAlignmentType.gtDitch:
					{
						startOffset = 1000000000.0d * Borland.Vcl.Units.Math.Sign(guidanceId.StartOffset);
						break;
					}
					case NFFGuidanceAlignmentType.gtBatter:
					{
						startOffset = 10000000000.0d * Borland.Vcl.Units.Math.Sign(guidanceId.StartOffset);
						break;
					}
					default:
					{
						Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\svo\\nff.pas", 5643);
						break;
					}
				}
			}
			else
			{
				startOffset = guidanceId.StartOffset;
			}
			return startOffset;
		}
		internal static int CompareGuidanceByStartOffset(object first, object second)
		{
			// Raw offsets equal to nullreal reach the assertion call before both entries are
			// mapped through GetGuidanceStartOffset and compared.
			if ((((TNFFNamedGuidanceID)first)).StartOffset == Pas_DECL.Units.Pas_DECL.nullreal || (((TNFFNamedGuidanceID)second)).StartOffset == Pas_DECL.Units.Pas_DECL.nullreal)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\svo\\nff.pas", 5648);
			}
			int result = Borland.Vcl.Units.Math.CompareValue(GetGuidanceStartOffset((TNFFNamedGuidanceID)first), GetGuidanceStartOffset((TNFFNamedGuidanceID)second), 0.0d);
			return result;
		}
		internal static int CompareGuidanceNames(object first, object second)
		{
			int result = PAS_Str.Units.PAS_Str.ANSICompareTextStringSort((((TNFFNamedGuidanceID)first)).Name, (((TNFFNamedGuidanceID)second)).Name);
			return result;
		}
		internal static int CompareGuidanceIDs(object first, object second)
		{
			int result = Borland.Vcl.Units.Math.CompareValue((((TNFFNamedGuidanceID)first)).ID, (((TNFFNamedGuidanceID)second)).ID);
			return result;
		}
		internal static int CompareStreamNames(object first, object second)
		{
			// AnsiCompareText compares without regard to case, so stream names that differ only in
			// case compare equal.
			int result = Borland.Vcl.Units.SysUtils.AnsiCompareText((((TNFFStreamInfo)first)).Name, (((TNFFStreamInfo)second)).Name);
			return result;
		}
		public static void Finalization()
		{
			identificationManager.Free();
		}
		static NFF()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			ResetIdentificationManager();
		}
		public static void ResetIdentificationManager()
		{
			identificationManager = null;
		}
    }
}
