/*
 * Carries the results of a shape measurement (perimeter, area and a 3D centroid) as read-only
 * values fixed at construction. The five-argument constructor is for shapes with an area and works
 * out whether that area counts. The four-argument constructor is for results without an area: it
 * stores zero area and marks it invalid. The values cannot change after construction, since only
 * getters are exposed.
 */
using System;
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Mathematics.Model
{
        // This structure contains results from perimeter, area and centroid calculations of shapes.
        public class LineAreaInfo
        {
            private double la_perimeter;
            private double la_area;
            private double x_centroid;
            private double y_centroid;
            private double z_centroid;
            private Boolean areavalid;

            public LineAreaInfo(double perimeter, double area, double centroid_x, double centroid_y, double centroid_z)
            {
                la_perimeter = perimeter;
                // The sign of the area is dropped, so clockwise and counter-clockwise shapes
                // report the same positive area.
                la_area = Math.Abs(area);
                // Tiny areas count as no area; for example, an input of -0.00005 becomes 0.00005,
                // which is not above 0.0001, so AreaValid is false.
                areavalid = la_area > 0.0001;
                x_centroid = centroid_x;
                y_centroid = centroid_y;
                z_centroid = centroid_z;
            }

            public LineAreaInfo(double perimeter, double centroid_x, double centroid_y, double centroid_z)
            {
                la_perimeter = perimeter;
                x_centroid = centroid_x;
                y_centroid = centroid_y;
                z_centroid = centroid_z;
                areavalid = false;
                la_area = 0;
            }

            public double Perimeter
            {
                get
                {
                    return la_perimeter;
                }
            }

            public double Area
            {
                get
                {
                    return la_area;
                }
            }

            /// <summary>
            /// Each read builds a new CoordinateModel from the stored components, so changing the
            /// returned object does not alter this result.
            /// </summary>
            public CoordinateModel Centroid
            {
                get
                {
                    return new CoordinateModel()
                    {
                        X = this.x_centroid,
                        Y = this.y_centroid,
                        Z = this.z_centroid
                    };
                }
            }

            public Boolean AreaValid
            {
                get
                {
                    return areavalid;
                }
            }
        }

}
