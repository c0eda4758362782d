/*
 * Moves a drawing entity onto one elevation, and tests whether an entity can take a single
 * elevation. SetElevation builds a matrix that zeroes entry [2,2] and puts the elevation in entry
 * [3,2], then applies it through the entity's graphical interface. For multi-line text it also
 * elevates the leader tied to that text, recursively. CanElevate accepts the two polyline types
 * outright, accepts 3D polys only when their vertex heights agree, and leaves linestrings to the
 * library's own check.
 */
using System;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Takeoff.Reports
{
    public class Elevate
    {

        public static bool SetElevation(Brimeto.Vce.Interfaces.SnapIn.ISnapIn siEntity, double dElevation)
        {
            if (siEntity == null)
            {
                return false;
            }

            IRepresentGraphically entityIRepG =  siEntity as IRepresentGraphically;

            if(entityIRepG != null)
            {
                Matrix4D   TransformMatrix = new Matrix4D();

                TransformMatrix[3,2] = dElevation;

                TransformMatrix[2,2] = 0.0;

                // Any transform result other than 6 counts as failure, and the call returns before
                // any leader is touched.
                if((int) entityIRepG.Transform(new Brimeto.Vce.Interfaces.SnapIn.TransformData(TransformMatrix,null)) != 6)
                {
                    return false;
                }

                MText      mText = siEntity as MText;

                if(mText != null)
                {
                    IProject project = (((IProjectSite)mText.GetSite()).HostingProject as Project);

                    Leader          leader = Leader.GetRelatedLeader(project,siEntity.SerialNumber);

                    if(leader != null)
                    {
                        // The leader's result becomes the whole result, so a leader failure
                        // returns false even though the text itself has already moved.
                        return SetElevation(leader,dElevation);
                    }
                }

                return true;
            }

            return false;
        }

        public static bool CanElevate(Brimeto.Vce.Interfaces.SnapIn.ISnapIn siEntity)
        {
            if (siEntity == null)
            {
                return false;
            }

            if(siEntity is Brimeto.Vce.ForeignCad.PolyLine)
            {
                return true;
            }

            if(siEntity is Brimeto.Vce.ForeignCad.LwPolyLine)
            {
                return true;
            }

            Poly3D     poly3d = siEntity as  Poly3D;
            
            if(poly3d != null )
            {
                Point3D        refPoint = new Point3D();

                int                iVertexCount = poly3d.VertexCount;

                // Each vertex is compared with the one before it, not with the first vertex.
                // Example: Z values 0, 0.000008 and 0.000016 pass, because each step is under
                // 1e-5. A poly with no vertices returns true.
                for(int ii = 0; ii < iVertexCount; ii++)
                {
                    Point3D     pt = poly3d[ii];

                    if(ii == 0)
                    {
                        refPoint = pt;
                    }
                    else
                    {
                        if(Math.Abs(pt.Z - refPoint.Z) > 1e-005)
                        {
                            return false;
                        }
                        refPoint = pt;
                    }
                }

                return true;
            }

            Linestring     linestring = siEntity as Linestring;
            int            IEL =0;

            if(linestring != null)
            {
                // Only the enum's default value counts as elevatable, and the out value is not
                // read.
                if(linestring.CanSetSingleElevation(out IEL) == default(Brimeto.Vce.Alignment.Linestring.Linestring.CanSetConstantElevationResult))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
