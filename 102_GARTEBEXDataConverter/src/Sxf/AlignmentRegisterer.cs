/*
 * Builds one road's horizontal alignment inside a project's plan view, segment by segment, from
 * pairs of points and signed radii. CreateProfileView must run first: it adds a ProfileView, gives
 * its alignment the first free name made of a fixed base plus a counter, empties it, and links it
 * to the raw data block. AddStartPoint sets the reference location and station, and AddStraight,
 * AddArc and AddSpiral each append one segment. Each of these returns false, adding nothing, when
 * either point has a NaN X or Y. For a spiral, ComputeInitBear searches for a start bearing whose
 * spiral chord matches the given points.
 */
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Alignment.Parameters;

namespace GARTEBEX.Data.Converter.Sxf
{
    internal class AlignmentRegisterer
    {
        /// <summary>
        /// Null until CreateProfileView sets it, and every Add method writes through it, so calling
        /// them earlier throws.
        /// </summary>
        public ProfileView m_ProfileView; //存储当前工程的道路信息
        public AlignmentRegisterer()//构造函数
        {
        }
        /// <summary>
        /// 检查是否可以用此名称的水平线路
        /// </summary>
        public bool CanUseThisHorizontalAlignmentName(string Sectionname, IProject project)
        {
            // Only ProfileView members of the plan view container are checked, because they are
            // the ones that own a horizontal alignment name.
            foreach (ISnapIn snapIn in(WorldView)project.GetMemberContainer(MandatoryContainers.PlanView))
            {
                //Other SnapIns in the Project.PlanView container are not important...
                if (!(snapIn is ProfileView)) continue;

                // The comparison ignores case, so a name that differs from an existing one only by
                // letter case still counts as taken.
                if (string.Compare(Sectionname,((ProfileView)snapIn).HorizontalAlignment.Name,true) == 0) return false;
            }
            return true;
        }
        /// <summary>
        /// 添加线路与其它相关联对象的关系
        /// </summary>
        public void TryAddRelatedObject(RawDataBlock rawDataBlock, uint SerialNumber)
        {
            // Keeps RelatedObjects free of duplicates, so calling this again with the same serial
            // number changes nothing.
            if (!rawDataBlock.RelatedObjects.Contains(SerialNumber))
                rawDataBlock.RelatedObjects.Add(SerialNumber);
        }
        /// <summary>
        /// 创建剖面
        /// </summary>
        public void CreateProfileView(IProject project, RawDataBlock rawDataBlock)
        {
            // Runs once per instance; later calls return at once, even when given another raw data
            // block.
            if (m_ProfileView == null)
            {
                m_ProfileView = (ProfileView)project.GetMemberContainer(MandatoryContainers.PlanView).Add(typeof(ProfileView).GUID);
                string baseSectionname= "道路";
                int i=1;
                string Sectionname=baseSectionname+i.ToString();
                // The counter starts at 1 and goes up until no alignment has the name; if the
                // names ending in 1 and 2 are taken, the one ending in 3 is used.
                while(!CanUseThisHorizontalAlignmentName(Sectionname,project))
                {
                    i++;
                    Sectionname=baseSectionname+i.ToString();
                }
                m_ProfileView.HorizontalAlignment.Name=Sectionname;
                // The new alignment is emptied so that the Append calls that follow build it from
                // its first segment.
                m_ProfileView.HorizontalAlignment.RemoveAllSegments();
                TryAddRelatedObject(rawDataBlock, m_ProfileView.SerialNumber);
            }
        }
        /// <summary>
        /// 增加起点
        /// </summary>
        public bool AddStartPoint(double m, Point3D p)
        {
            double y= 0, x = 0;
            // Y is checked before X, and the reference is set only when both are numbers.
            if (!double.IsNaN(p.Y)) 
            {
                y = p.Y;
                if (!double.IsNaN(p.X))
                {
                    x = p.X;
                    // Z is dropped because the horizontal alignment works in plan only.
                    m_ProfileView.HorizontalAlignment.ReferenceLocation =new Point3D(x, y, 0);
                    m_ProfileView.HorizontalAlignment.ReferenceStation = m;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 增加直线
        /// </summary>
        public bool AddStraight(Point3D p1, Point3D p2)
        {
            if (!double.IsNaN(p1.Y))
            {
                if (!double.IsNaN(p1.X))
                {
                    if (!double.IsNaN(p2.Y))
                    {
                        if (!double.IsNaN(p2.X))
                        {
                            // Bearing and length come from the plan projection of p1→p2 only, so Z
                            // differences do not change the segment.
                            Vector3D vector3D = new Vector3D(ref p1, ref p2);
                            Bearing bearing = Bearing.FromNorthAzimuth(vector3D.Azimuth);
                            Distance distance = (Distance)vector3D.Length2D;
                            m_ProfileView.HorizontalAlignment.AppendLine(bearing, distance);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 增加弧线
        /// </summary>
        public bool AddArc(double R, Point3D p1, Point3D p2)
        {
            //尝试不使用弧长，直接使用线路编辑器中能画弧线半径和赋半径，以及圆心角，再添加弧线

            double radius = 0, deflection=0;
            ArcDelta arcDelta;
            ArcRadius arcRadius;
            Bearing bearing;
            Direction direction;
            if (!double.IsNaN(p1.Y))
            {
                if (!double.IsNaN(p1.X))
                {
                    if (!double.IsNaN(p2.Y))
                    {
                        if (!double.IsNaN(p2.X))
                        {
                            Vector3D vector3D = new Vector3D(ref p1, ref p2);
                            radius=System.Math.Abs(R);
                            // Half the central angle, from chord = 2·R·sin(half angle); for R =
                            // 100 and a 100-unit chord, asin(0.5) ≈ 0.5236, so the arc spans ≈
                            // 1.0472 radians.
                            deflection = System.Math.Asin(vector3D.Length2D/2/radius);
                            bearing = Bearing.FromNorthAzimuth(Line2D.Direction(p1,p2));
                            // A positive R turns left and a negative R turns right. The start
                            // tangent is the chord direction turned back by the half angle, away
                            // from the turn.
                            if(R>0)
                            {
                                arcDelta = new ArcDelta(deflection*2);
                                bearing = new Bearing(bearing.CartesianAngle -deflection);
                                direction = Direction.Left;
                            }
                            else
                            {
                                arcDelta = new ArcDelta(deflection*2);
                                bearing = new Bearing(bearing.CartesianAngle + deflection);
                                direction = Direction.Right;
                            }
                            arcRadius = new ArcRadius(radius);
                            m_ProfileView.HorizontalAlignment.AppendArc(bearing, arcRadius, arcDelta, direction);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 根据S，E点以及半径等求初始方位角
        /// </summary>
        private Bearing ComputeInitBear(HorizontalAlignment alignment, Point3D begPoint, Point3D endPoint, ArcRadius begRadius, ArcRadius endRadius, Direction direction, Distance distance)
        {
            Point3D point3D = new Point3D();
            double degree, fstarctheta, radiusStep, angle;
            Vector3D localv3d, pointv3d;

            // First try: the end point of the spiral in its local frame at the solved length and
            // given radii. Its distance from the origin is the spiral's chord.
            Spiral.PositionOnSpiral(alignment.CurveProperties, SpiralSubType.AASHTO, (double)begRadius, (double)endRadius,
                (double)distance, (double)distance, out degree, ref point3D);

            double localLayOutLength = Line2D.Length(ref begPoint, ref endPoint);
            double longDistance= System.Math.Sqrt(point3D.X* point3D.X+ point3D.Y* point3D.Y);
            double begRad = (double)begRadius;
            double endRad = (double)endRadius;
            double distance1 = (double)distance;

            // The radius step is used only in the last tries. With radii 200 and infinity it is
            // −20, or +10 when the spiral chord starts out shorter than the target.
            radiusStep = -System.Math.Min(begRad, endRad) / 10.0;

            if (longDistance < localLayOutLength)
            {
                radiusStep = -radiusStep * 0.5;
            }

            // For tries 0 to 47 the length moves by 0.001 toward the target chord, at most 0.048
            // in all. Tries 48 and 49 instead shift both radii by the radius step.
            for (int i = 0; i < 50; i++)
            {
                if (i < 48)
                {
                    if (longDistance < localLayOutLength)
                    {
                        // The direction of the length change is chosen from the most recent chord,
                        // so the search can step back and forth around the target.
                        distance1 += 0.001;
                    }
                    else
                    {
                        distance1 -= 0.001;
                    }
                }
                else
                {
                    begRad += radiusStep;
                    endRad += radiusStep;
                }
                Spiral.PositionOnSpiral(alignment.CurveProperties, SpiralSubType.AASHTO,
                begRad, endRad, distance1, distance1, out fstarctheta, ref point3D);
                longDistance = System.Math.Sqrt(point3D.X * point3D.X + point3D.Y * point3D.Y);
                // A try is accepted only when the spiral chord is within 0.001 of the straight
                // distance between the two given points.
                if (!(System.Math.Abs(longDistance - localLayOutLength) < 0.001))
                {
                    continue;
                }
                localv3d = new Vector3D(ref begPoint, ref endPoint);
                pointv3d = new Vector3D(point3D.X, point3D.Y);
                angle = pointv3d.Angle;
                // When the end radius is infinite, the wanted angle is the spiral's tangent angle
                // minus the angle of its chord.
                if (double.IsInfinity(endRad))
                {
                    angle = fstarctheta - angle;
                }
                // The chord azimuth is turned by the local chord angle. The sign is flipped for
                // right-hand spirals because they bend the other way.
                return Bearing.FromNorthAzimuth(localv3d.Azimuth + angle * ((direction == Direction.Right) ? -1 : 1));
            }
            // Reached when none of the 50 tries brings the chord within 0.001.
            throw new System.Exception("弧线高程拟合方向角计算失败");
        }
        /// <summary>
        /// 增加缓和曲线
        /// </summary>
        public bool AddSpiral(double s, double rad, Point3D p1, Point3D p2)
        {
            //使用Geometry.Spiral相关函数来计算缓和曲线参数，得到不错的结果
            ArcRadius radius;
            double degree = 0, sprialLength=0;
            ArcRadius arcRadius;
            Vector3D vector3D;
            Direction direction = Direction.None;
            if (!double.IsNaN(p1.Y))
            {
                if (!double.IsNaN(p1.X))
                {
                    if (!double.IsNaN(p2.Y))
                    {
                        if (!double.IsNaN(p2.X))
                        {
                            Vector3D vector3D2 = new Vector3D(ref p1, ref p2);
                            // The sign of s sets the turn direction. When s is zero, the sign of
                            // rad sets it instead, and if both are zero the direction stays None.
                            if (s == 0 || s==-0)
                            {
                                if (rad != 0 && rad !=-0)
                                {
                                    if (rad > 0)
                                    {
                                        direction = Direction.Left;
                                    }
                                    else if (rad < 0)
                                    {
                                        direction = Direction.Right;
                                    }
                                }
                            }
                            else if (s > 0)
                            {
                                direction = Direction.Left;
                            }
                            else if (s < 0)
                            {
                                direction = Direction.Right;
                            }
                            // Only the sizes of s and rad are kept as the start and end radii,
                            // because the direction already carries their signs.
                            arcRadius = new ArcRadius(System.Math.Abs(s));
                            radius = new ArcRadius(System.Math.Abs(rad));
                            // When this solver reports failure, nothing is appended, but true is
                            // still returned because both points are numbers.
                            if (Spiral.SolveSpiralLengthAndAngle(m_ProfileView.HorizontalAlignment.CurveProperties,m_ProfileView.HorizontalAlignment.SpiralType,p1,p2,(double)arcRadius,(double)radius,ref sprialLength, ref degree))
                            {
                                Distance distance = (Distance)0.0;
                                distance.Value = sprialLength;
                                Bearing bearing2 =ComputeInitBear(m_ProfileView.HorizontalAlignment, p1, p2, arcRadius, radius, direction, distance);
                                // A zero vector used only to carry the start direction. An
                                // absolute bearing sets its angle outright, and a relative one
                                // adds its deflection.
                                vector3D = new Vector3D(0.0, 0.0);
                                if (bearing2.IsAbsolute)
                                {
                                    vector3D.Angle = bearing2.CartesianAngle;
                                }
                                else
                                {
                                    vector3D.Angle += bearing2.Deflection;
                                }
                                ISpiralGeometry spiralGeometry = new Brimeto.Vce.Alignment.SpiralGeometry(p1, vector3D, (double)distance, (double)arcRadius, (double)radius, (direction == Direction.Left) ? Side.Left : Side.Right, m_ProfileView.HorizontalAlignment.CurveProperties, m_ProfileView.HorizontalAlignment.SpiralType);
                                Point3D p = p2;
                                // A spiral shorter than 0.001 is treated as having no length, and
                                // its bearing is left as computed.
                                if (spiralGeometry.SpiralLength < 0.001)
                                {
                                    p = spiralGeometry.StartPoint;
                                }
                                else
                                {
                                    p = spiralGeometry.EndPoint;
                                    vector3D = new Vector3D(ref p1, ref p);
                                    // The difference in azimuth between the computed end and the
                                    // given p2, both seen from p1, is taken off the bearing. This
                                    // turns the spiral so that its end lines up with p2.
                                    double azimuth = vector3D.Azimuth - vector3D2.Azimuth;
                                    bearing2.NorthAzimuth -= azimuth;
                                }
                                // Appended with the corrected bearing, the solved length and the
                                // two unsigned radii.
                                m_ProfileView.HorizontalAlignment.AppendSpiral(bearing2, distance, arcRadius, radius, direction);
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
