/*
 * Models one damage region as a polygon outline with a type, serial number and name. The geometry
 * helpers take their polygon as an argument and do not read Outline.
 */
using System;
using System.Collections.Generic;
using GARTEBEX.Imaging.Model.Geometry;

namespace GARTEBEX.Imaging.Model
{
    /// <summary>
    /// Damage data stored in the Image
    /// </summary>
    public class Damage2D
    {
        public bool IsUserDefined { get; set; }
        public List<Pointf> Outline { get; set; }
        public DamageType Type { get; set; }
        public uint SerialNumber { get; set; }
        public string Name { get; set; }
        public Damage2D() { }
        public Damage2D(Damage2D obj) { DeepCloneMembers(obj); }
        /// <summary>
        /// A null or empty outline leaves Outline null rather than an empty list.
        /// </summary>
        public Damage2D(List<Pointf> outline)
        {
            if (outline != null && outline.Count > 0)
            {
                Outline = new List<Pointf>();
                foreach (var pt in outline)
                {
                    Outline.Add(pt);
                }
            }
        }

        /// <summary>
        /// Shoelace formula, where the index wraps so the last vertex pairs with the first. Abs
        /// makes either winding give a positive area. Example: the square (0,0), (2,0), (2,2),
        /// (0,2) sums 0 + 4 + 4 + 0 = 8, giving an area of 4.
        /// </summary>
        public double GetArea(List<Pointf> coordinates)
        {
            double area = 0.0;
            for (int i = 0; i < coordinates.Count; i++)
            {
                var ip = (i + 1) % coordinates.Count;
                area += coordinates[i].X * coordinates[ip].Y - coordinates[i].Y * coordinates[ip].X;
            }
            return Math.Abs(area / 2.0);
        }

        /// <summary>
        /// This is the mean of the vertices, not the area centroid. For the square above it is
        /// (1,1).
        /// </summary>
        public Pointf GetCenter(List<Pointf> coordinates)
        {
            Pointf center = new Pointf(0, 0);
            foreach (var point in coordinates)
            {
                center += point;
            }
            return center / coordinates.Count;
        }

        /// <summary>
        /// The polygon is closed by joining the last vertex back to the first, so the square above
        /// gives 8.
        /// </summary>
        public double GetPerimeter(List<Pointf> coordinates)
        {
            double dist = 0.0;
            for (int i = 0; i < coordinates.Count; i++)
            {
                var ip = (i + 1) % coordinates.Count;
                dist += Pointf.Length(coordinates[i], coordinates[ip]);
            }
            return dist;
        }

        /// <summary>
        /// An empty or null source outline leaves this Outline as it was. Type is not among the
        /// members copied here.
        /// </summary>
        internal virtual void DeepCloneMembers(Damage2D other)
        {
            if (other == null)
            {
                return;
            }

            if (other.Outline != null && other.Outline.Count > 0)
            {
                Outline = new List<Pointf>();
                foreach (var pt in other.Outline)
                {
                    Outline.Add(pt);
                }
            }

            this.SerialNumber = other.SerialNumber;
            this.IsUserDefined = other.IsUserDefined;
            this.Name = other.Name;
        }
    }
}
