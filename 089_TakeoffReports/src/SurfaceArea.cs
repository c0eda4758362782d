using System;
using System.Collections.Generic;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Geometry = Brimeto.Vce.Geometry;

namespace Takeoff.Reports
{
    /// <summary>
    /// Class to compute Site Improvement Quantities
    /// </summary>
    public class SurfaceArea
    {
        private Project                                     m_project;
        private readonly LayerSurfaceCategory               m_surfaceCategory;
        private IModel3D                                    m_surface;

        /// <summary>
        /// Dictionary Contains all Site Improvement Quantities. The First key is the
        /// serial number of the user selected area and its value is the Site
        /// Improvment area computed for this selection. The second key is the
        /// material and second key is the area for this material
        /// </summary>
        private Dictionary<uint, Dictionary<uint, SiteImprovementArea>>
                                                            m_userVsMaterialVsArea = 
           new Dictionary<uint, Dictionary<uint, SiteImprovementArea>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SurfaceArea"/> class.
        /// </summary>
        public SurfaceArea(Project project, LayerSurfaceCategory category)
        {
            m_project = project;
            // Used while computing the Quantities
            m_userVsMaterialVsArea.Add(0, new Dictionary<uint, SiteImprovementArea>());

            // The category picks which surface Compute reads from the takeoff settings; any
            // category other than existing or design leaves Compute with no surface.
            m_surfaceCategory = category;
        }

        /// <summary>
        /// Gets the area for the specified serial no. 
        /// </summary>
        /// <param name="serialNo">The serial no.</param>
        /// <returns>A Dictionary of Material V/S Area</returns>
        public Dictionary<uint, SiteImprovementArea> GetArea(uint serialNo)
        {
            // Returns null for a serial number that was never computed, so callers must check
            // before reading; key 0 always exists and holds the totals from Compute.
            if (m_userVsMaterialVsArea != null &&
                m_userVsMaterialVsArea.ContainsKey(serialNo))
                return m_userVsMaterialVsArea[serialNo];

            return null;
        }

        /// <summary>
        /// Computes the AOI. 
        /// </summary>
        /// <param name="aoi">The area of interest.</param>
        /// <param name="nAOICount">The n aoi count.</param>
        /// <param name="diffModel">The diff model. The model used for masking the surface for an aoi.
        /// The 3rd Party software provides a function AOI select where you can provide AOI
        /// and perform masking to compute all surface that are inside or outside the AOI.
        /// Passing none returns all areas</param>
        /// <returns></returns>
        public double ComputeAOI(UserSelection aoi, int nAOICount, Model3D diffModel)
        {
            // Returns 0 until Compute has found a surface, because m_surface is only set there.
            if (aoi == null || m_surface == null || diffModel == null)
                return 0;

            double totalArea = 0;

            var areasVsMaterial = new Dictionary<uint, SiteImprovementArea>();
            // Dictionary.Add throws if this AOI serial number was already computed, so each
            // selection can only be computed once per instance.
            m_userVsMaterialVsArea.Add(aoi.SerialNumber, areasVsMaterial);
            var serialAndMatMap = m_userVsMaterialVsArea[aoi.SerialNumber];

            var sTrianglePoints  = m_surface.GetLocator();
            var surfaceTriangles = diffModel.NumberOfTriangles;

            Geometry.Primitive pickedPrimitive = default;
            int triangleIndex = 0;
            byte pickedFlag = 0;
            Geometry.Point3D pickedPoint = default;

            for (int nTriangle = 0; nTriangle < surfaceTriangles; nTriangle++)
            {
                // With a single AOI every present triangle counts; with more than one, only
                // triangles flagged as inside the AOI are kept.
                if (nAOICount > 1 && !diffModel.FlagTriangle(nTriangle))
                    // We need only surface inside the AOI
                    continue;
                if (!diffModel.IsTrianglePresent(nTriangle))
                    continue;
                if (!diffModel.IsTriangleMaterialPresent(nTriangle))
                {
                    continue;
                }

                var points = new Geometry.Point3D[3];
                diffModel.GetTriangleVertex(nTriangle, 0, out int nPointDhak, out points[0]);
                diffModel.GetTriangleVertex(nTriangle, 1, out nPointDhak, out points[1]);
                diffModel.GetTriangleVertex(nTriangle, 2, out nPointDhak, out points[2]);

                // The centroid of the masked triangle is picked on the real surface so the
                // material comes from the surface triangle beneath it, not from the masking model.
                Geometry.Point3D sPoint = Geometry.Triangle3D.Centroid(ref points[0], ref points[1], ref points[2]);

                if (!m_surface.PickSurface(sTrianglePoints, sPoint, ref pickedPrimitive, ref triangleIndex, ref pickedFlag, ref pickedPoint))
                    continue;

                // triangleIndex now refers to the surface triangle found by the pick, not to
                // nTriangle in the masking model.
                int material = m_surface.GetTriangleMaterial(triangleIndex);
                uint matSerialNo = m_surface.MaterialFromIndex(material);

                // A material serial of 0 means no material, so the triangle is left out of both
                // the total and the per-material map.
                if (matSerialNo == 0)
                    continue;

                var Area = Geometry.Triangle2D.Area(ref points[0], ref points[1], ref points[2]);

                // The total is added before the slope check, so a near-vertical triangle still
                // counts towards the returned total but not towards any material.
                totalArea += Area;

                var cosine = ComputeAngle(m_surface, triangleIndex);
                // Cosines under 0.001 (over about 89.9 degrees) or NaN would make the division
                // blow up, so those triangles are dropped from the per-material map.
                if (double.IsNaN(cosine) || cosine < 0.001)
                    continue;

                // Dividing by the cosine turns the flat area into the sloped area; for a 0.5
                // cosine, 10 becomes 20.
                double planArea = Area / cosine;

                if (serialAndMatMap.ContainsKey(matSerialNo))
                {
                    // Same serial no exists.Add the quanity to the existing.
                    serialAndMatMap[matSerialNo].Add(Area, planArea);
                }
                else
                {
                    // The flat area goes in the first argument and the sloped area in the second,
                    // matching the constructor's plan-then-surface order.
                    serialAndMatMap.Add(matSerialNo, new SiteImprovementArea(Area, planArea));
                }
            }

            return totalArea;
        }

        /// <summary>
        /// Computes the cosine of the angle between a triangle and the datum plane.
        /// </summary>
        /// <param name="model">The model3D.</param>
        /// <param name="triangleIndex">The triangle index</param>
        /// <returns>cosine of angle between the triangle and datum plane</returns>
        private double ComputeAngle(IModel3D model, int triangleIndex)
        {
            model.GetTriangleVertex(triangleIndex, 0, out int pointIndex, out Geometry.Point3D first);
            model.GetTriangleVertex(triangleIndex, 1, out pointIndex, out Geometry.Point3D second);
            model.GetTriangleVertex(triangleIndex, 2, out pointIndex, out Geometry.Point3D third);
            // The plane is built from the surface triangle's own vertices, so the slope is that of
            // the picked triangle.
            Geometry.Plane3D plane = new Geometry.Plane3D(ref first, ref second, ref third);

            //corrected area = area/cos angle
            return System.Math.Cos(System.Math.Atan(plane.Slope / 12));
        }

        /// <summary>
        /// Computes without computing areas for individual AOIs
        /// </summary>
        public void Compute()
        {
            uint nSurface = 0;
            var settings = TakeoffSettings.ProvideObject(m_project);
            if (m_surfaceCategory == LayerSurfaceCategory.SURFACE_CATEGORY_EXISTING)
                nSurface = settings.ExistingSurface;
            else
            if (m_surfaceCategory == LayerSurfaceCategory.SURFACE_CATEGORY_DESIGN)
                nSurface = settings.DesignSurface;

            // Without a configured surface for this category, m_surface stays null and later
            // ComputeAOI calls return 0.
            if (nSurface == 0)
                return;

            m_surface = m_project.Concordance.Lookup(nSurface) as IModel3D;

            if (m_surface == null)
                return;

            int nTriangles = m_surface.NumberOfTriangles;

            for (int index = 0; index < nTriangles; index++)
            {
                if (!m_surface.IsTrianglePresent(index))
                    continue;
                if (!m_surface.IsTriangleMaterialPresent(index))
                    continue;

                int materialIndex   = m_surface.GetTriangleMaterial(index);
                var materialSerial  = m_surface.MaterialFromIndex(materialIndex);

                // A triangle counts only when its material serial is non-zero and that serial
                // still resolves in the project.
                if (materialSerial == 0u || m_project.Concordance.Lookup(materialSerial) == null)
                    continue;

                var points = new Geometry.Point3D[3];
                m_surface.GetTriangleVertex(index, 0, out _, out points[0]);
                m_surface.GetTriangleVertex(index, 1, out _, out points[1]);
                m_surface.GetTriangleVertex(index, 2, out _, out points[2]);

                // Since we do not have an AOI selected we place 0 in the key
                var userVsMaterialVsArea = m_userVsMaterialVsArea[0];

                Geometry.Triangle3D.Area(ref points[0], ref points[1], ref points[2], out double planArea, out double surfaceArea);

                if (userVsMaterialVsArea.ContainsKey(materialSerial))
                {
                    // Same serial no exists. Add the quantity to the existing.
                    userVsMaterialVsArea[materialSerial].
                                         Add(planArea, surfaceArea);
                }
                else
                {
                    userVsMaterialVsArea.Add(materialSerial,
                                             new SiteImprovementArea(planArea, surfaceArea));
                }
            }
        }

        /// <summary>
        /// Computes the area.
        /// </summary>
        /// <param name="surface">The surface for which the area has to be computed.</param>
        /// <param name="planArea">The total planimetric area for the surface</param>
        /// <param name="surfaceArea">The total as surveyed area of the surface</param>
        /// <returns>Success or Failure. Failure indicates that the surface is null or the surface
        /// is empty</returns>
        public static bool ComputeArea(IModel3D surface, out double planArea, out double surfaceArea)
        {
            //Returns success or failure
            planArea    = 0;
            // Both outputs are reset first so they are defined even when the surface is null.
            surfaceArea = 0;
            if (surface == null)
                return false;

            int nTriangles = surface.NumberOfTriangles;
            for (int index = 0; index < nTriangles; index++)
            {
                if (!surface.IsTrianglePresent(index))
                    continue;
                if (!surface.IsTriangleMaterialPresent(index))
                    continue;

                var points = new Geometry.Point3D[3];
                surface.GetTriangleVertex(index, 0, out _, out points[0]);
                surface.GetTriangleVertex(index, 1, out _, out points[1]);
                surface.GetTriangleVertex(index, 2, out _, out points[2]);

                Geometry.Triangle3D.Area(ref points[0], ref points[1], ref points[2],
                                         out double plnArea, out double surfArea);

                planArea    += plnArea;
                surfaceArea += surfArea;
            }

            // Success means some flat area was found; a surface whose present triangles all lack
            // material also reports failure.
            return planArea > 0;
        }
    }

    /// <summary>
    /// Class to store the Site Improvement Area and Plan area for a given material
    /// </summary>
    public class SiteImprovementArea
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SiteImprovementArea"/> class.
        /// </summary>
        /// <param name="planArea">The plan area.</param>
        /// <param name="surfaceArea">The surface area.</param>
        public SiteImprovementArea(double planArea, double surfaceArea)
        {
            PlanimetricArea = planArea;
            SurfaceArea     = surfaceArea;
        }

        /// <summary>
        /// Gets or sets the planimetric area.
        /// </summary>
        /// <value>
        /// The planimetric area.
        /// </value>
        public double PlanimetricArea { get; set; }

        /// <summary>
        /// Gets or sets the surface area.
        /// </summary>
        /// <value>
        /// The surface area.
        /// </value>
        public double SurfaceArea { get; set; }

        /// <summary>
        /// Adds the specified plan area.
        /// </summary>
        /// <param name="planArea">The plan area.</param>
        /// <param name="surfaceArea">The surface area.</param>
        public void Add(double planArea, double surfaceArea)
        {
            // Keeps both totals in step so one material's flat and sloped sums always cover the
            // same triangles.
            PlanimetricArea += planArea;
            SurfaceArea     += surfaceArea;
        }
    }
}
