using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// representing a layer with all points gettting on surface.
    /// </summary>
    public class MivatixLayerGeneral
    {
        /// <summary>
        /// the negative surface.
        /// </summary>
        protected List<MivatixSurfacePoint> leftSideSurfaces = new List<MivatixSurfacePoint>();
        /// <summary>
        /// right surface
        /// </summary>
        protected List<MivatixSurfacePoint> rightSideSurfaces = new List<MivatixSurfacePoint>();
        /// <summary>
        /// constructor to mivatix layer
        /// </summary>
        public MivatixLayerGeneral(string id, string name)
        {
            this.Id = id;
            this.Name = name;
        }
        string id;

        /// <summary>
        /// gets the name of the layer.
        /// </summary>
        public string Id
        {
            get { return id; }
            private set { id = value; }
        }
        string name;
        /// <summary>
        /// gets the name of the layer.
        /// </summary>
        public string Name
        {
            get { return name; }
            private set { name = value; }
        }

        /// <summary>
        /// adding the surfaces points for the layer. different property by its offset.
        /// </summary>> 
        public void Add(MivatixSurfacePoint resultSurface)
        {
            if (Math.Abs(resultSurface.DDistance) < .01) //Check for Epsolon value for centerline distance
                rightSideSurfaces.Add(resultSurface);
            else if (resultSurface.DDistance > 0)
                rightSideSurfaces.Add(resultSurface);
            else if (resultSurface.DDistance < 0)
                leftSideSurfaces.Insert(0, resultSurface);
        }
        /// <summary>
        /// gets  the array of points on the negaativeSide.
        /// </summary>
        public MivatixSurfacePoint[] NegSurfaces
        {
            get
            {
                return leftSideSurfaces.ToArray();
            }
        }
        /// <summary>
        /// gets all the points on the positive side surface.
        /// </summary>
        public MivatixSurfacePoint[] PosSurfaces
        {
            get
            {
                return rightSideSurfaces.ToArray();
            }
        }
        /// <summary>
        /// gets the surface at the station on the alignment.
        /// </summary>
        public MivatixSurfacePoint[] Surfaces
        {
            get
            {
                List<MivatixSurfacePoint> surfaces = new List<MivatixSurfacePoint>();
                foreach (var leftSideSurface in leftSideSurfaces)
                {
                    surfaces.Add(leftSideSurface);
                }
                foreach (var rightSidesurface in rightSideSurfaces)
                {
                    surfaces.Add(rightSidesurface); 
                }
                return surfaces.ToArray();
            }
        }

        /// <summary>
        /// concatnation of properties of MivatixLayer: name
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }
}
