/*
 * Provides helpers for 2D bounding boxes and a comparer that orders stationed linework entities by
 * start station. The static constructor fills NFFLineWorkEntityTypeNames and bwp, which both have
 * nine entries, and the name "End" lines up with the null final entry of bwp. It then calls
 * InitializeLinework.
 */
using System;
using Borland.Vcl;
using NFFLinework.Units;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using NFFTypes;
namespace NFFLinework.Units
{
	public sealed partial class NFFLinework
    {
		public static string[] NFFLineWorkEntityTypeNames;
		internal static LineworkState linework;
		public static TNFFBoundingBox NFFBoundingBox(double MinX, double MinY, double MaxX, double MaxY)
		{
			TNFFBoundingBox box;
			(box).MinX = MinX;
			(box).MinY = MinY;
			(box).MaxX = MaxX;
			(box).MaxY = MaxY;
			return box;
		}
		/// <summary>
		/// A MinX of nullreal marks an empty box, and that case yields the other box unchanged;
		/// otherwise the union is taken. Example: (0,0,10,5) plus (-2,3,4,8) gives (-2,0,10,8).
		/// </summary>
		public static TNFFBoundingBox AddNFFBoundingBoxes(TNFFBoundingBox BBox1, TNFFBoundingBox BBox2)
		{
			TNFFBoundingBox box;
			if ((BBox1).MinX == Pas_DECL.Units.Pas_DECL.nullreal)
			{
				box = BBox2;
			}
			else if ((BBox2).MinX == Pas_DECL.Units.Pas_DECL.nullreal)
			{
				box = BBox1;
			}
			else
			{
				box = NFFBoundingBox(Borland.Vcl.Units.Math.Min((BBox1).MinX, (BBox2).MinX), Borland.Vcl.Units.Math.Min((BBox1).MinY, (BBox2).MinY), Borland.Vcl.Units.Math.Max((BBox1).MaxX, (BBox2).MaxX), Borland.Vcl.Units.Math.Max((BBox1).MaxY, (BBox2).MaxY));
			}
			return box;
		}
		/// <summary>
		/// Grows the box to take in one point: box (0,0,10,5) with point (12,-1) gives (0,-1,12,5).
		/// </summary>
		internal static TNFFBoundingBox ExpandBoundingBox(TNFFBoundingBox box, double x, double y)
		{
			TNFFBoundingBox expanded = NFFBoundingBox(Borland.Vcl.Units.Math.Min((box).MinX, x), Borland.Vcl.Units.Math.Min((box).MinY, y), Borland.Vcl.Units.Math.Max((box).MaxX, x), Borland.Vcl.Units.Math.Max((box).MaxY, y));
			return expanded;
		}
		internal static int CompareStationedEntities(object first, object second)
		{
			// If either start station is nullreal, the assertion call is reached; the stations are
			// then compared anyway, in ascending order.
			if ((((TNFFStationedLineworkEntity)first)).StartStation == Pas_DECL.Units.Pas_DECL.nullreal || (((TNFFStationedLineworkEntity)second)).StartStation == Pas_DECL.Units.Pas_DECL.nullreal)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("One or more start station values are null in NFFGuidableAlignmentEntityCompare", "C:\\Dev v7.6-CYRAREX\\svo\\NFFLinework.pas", 6947);
			}
			int result = Borland.Vcl.Units.Math.CompareValue((((TNFFStationedLineworkEntity)first)).StartStation, (((TNFFStationedLineworkEntity)second)).StartStation, 0.0d);
			return result;
		}
		static NFFLinework()
		{
			NFFLineWorkEntityTypeNames = new string[]{"Line","Polyline","Polygon","SmoothPoly","Arc","Point","Text","Circle","End"};
			bwp = new TNFFLineworkEntity.fn[]{TNFFLineworkLineEntity.fq.agy,TNFFLineworkPolyLineEntity.ft.aha,TNFFLineworkPolygonEntity.fw.ahd,TNFFLineworkSmoothedPolyLineEntity.fx.ahe,TNFFLineworkArcEntity.gb.ahh,TNFFLineworkPointEntity.PointEntityClassRef.ahi,TNFFLineworkTextEntity.gd.ahj,TNFFLineworkCircleEntity.CircleEntityClassRef.ahk,null};
			InitializeLinework();
		}
		public static void InitializeLinework()
		{
		}
    }
}
