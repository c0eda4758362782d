/*
 * Holds an ordered list of KOF points with a name, prefix and layer name, and reports whether any
 * point is a spiral or arc by scanning the list.
 */
using System.Collections.Generic;

namespace Brimeto.Vce.Data.KOF
{
	public class PointContainer
	{
		private List<KofPoint> points = new List<KofPoint>();

		public string Name { get; set; }

		public string Prefix { get; set; }

		public string LayerName { get; set; }

		public bool HasSpiralInformation
		{
			get
			{
				foreach (KofPoint point in points)
				{
					if (point is KofSpiral)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool HasArcInformation
		{
			get
			{
				foreach (KofPoint point in points)
				{
					if (point is KofArc)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Throws when the container is empty, since it indexes Count - 1.
		/// </summary>
		internal KofPoint LastPoint => points[points.Count - 1];

		internal void Add(KofPoint point)
		{
			points.Add(point);
		}

		internal KofPoint[] GetArray()
		{
			return points.ToArray();
		}

		internal void DeletePoint(KofPoint point)
		{
			// Removes only the first matching occurrence.
			points.Remove(point);
		}
	}
}
