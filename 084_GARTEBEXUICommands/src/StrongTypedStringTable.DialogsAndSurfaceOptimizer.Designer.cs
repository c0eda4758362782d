namespace GARTEBEX.UI.Commands
{
    public partial class StrongTypedStringTable
    {
        /// <summary>
        ///  Looks up a localized string similar to Point Cloud.
        /// </summary>
        public static string ManageDorsatraFileDialog_PlusPointCloud
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_PlusPointCloud", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Roadway.
        /// </summary>
        public static string ManageDorsatraFileDialog_PlusRoad
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_PlusRoad", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Surface.
        /// </summary>
        public static string ManageDorsatraFileDialog_PlusSurface
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_PlusSurface", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Point.
        /// </summary>
        public static string ManageDorsatraFileDialog_Point
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_Point", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Post-Processed Scans.
        /// </summary>
        public static string ManageDorsatraFileDialog_PointCloud
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_PointCloud", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Not Processed.
        /// </summary>
        public static string ManageDorsatraFileDialog_ProcessingState_NotProcessed
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_ProcessingState_NotProcessed", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Partially Processed.
        /// </summary>
        public static string ManageDorsatraFileDialog_ProcessingState_PartiallyProcessed
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_ProcessingState_PartiallyProcessed", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Processed.
        /// </summary>
        public static string ManageDorsatraFileDialog_ProcessingState_Processed
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_ProcessingState_Processed", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Roadway.
        /// </summary>
        public static string ManageDorsatraFileDialog_Road
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_Road", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Surface.
        /// </summary>
        public static string ManageDorsatraFileDialog_Surface
        {
            get
            {
                return ResourceManager.GetString("ManageDorsatraFileDialog_Surface", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Project cannot be deleted because worktype is being used, perform the following configurations to delete the project.
        ///
        ///1. Remove all references of geometry children of project regardless of status.
        ///
        ///2. Remove the worktype from DorsaTraWorkTypes.xml, you may create a new worktype with the same name to replace it.
        /// </summary>
        public static string ManageWorkTypeDialog_EarthworkTypeUsed
        {
            get
            {
                return ResourceManager.GetString("ManageWorkTypeDialog_EarthworkTypeUsed", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Work type name is already in use.
        /// </summary>
        public static string ManageWorkTypeDialog_NameDuplicate
        {
            get
            {
                return ResourceManager.GetString("ManageWorkTypeDialog_NameDuplicate", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Work type name must not be empty or white space.
        /// </summary>
        public static string ManageWorkTypeDialog_NameIsEmpty
        {
            get
            {
                return ResourceManager.GetString("ManageWorkTypeDialog_NameIsEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Work type name must not contain following characters: 
        ///
        ///
        ///*  .,;_&lt;&gt;=+ -`~!@#$%^&amp;(){}[]&apos;&quot;\/?&apos;&apos;&apos;&apos;
        /// </summary>
        public static string ManageWorkTypeDialog_NameUsingInvalidChara
        {
            get
            {
                return ResourceManager.GetString("ManageWorkTypeDialog_NameUsingInvalidChara", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Document title must be filled in.
        /// </summary>
        public static string OutputReportToDorsatraDialog_DocumentTitleEmpty
        {
            get
            {
                return ResourceManager.GetString("OutputReportToDorsatraDialog_DocumentTitleEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Optimize Surface.
        /// </summary>
        public static string OptimizeSurfaceReportCmd_Caption
        {
            get
            {
                return ResourceManager.GetString("OptimizeSurfaceReportCmd_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to OptimizeSurfaceReport.
        /// </summary>
        public static string OptimizeSurfaceReportCmd_CommandName
        {
            get
            {
                return ResourceManager.GetString("OptimizeSurfaceReportCmd_CommandName", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Invalid tolerance value.
        /// </summary>
        public static string OptimizeSurfaceReportCmd_Error_InvalidTolerance
        {
            get
            {
                return ResourceManager.GetString("OptimizeSurfaceReportCmd_Error_InvalidTolerance", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Please select a surface which doesn&apos;t use model.
        /// </summary>
        public static string OptimizeSurfaceReportCmd_Error_RDFNotFound
        {
            get
            {
                return ResourceManager.GetString("OptimizeSurfaceReportCmd_Error_RDFNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Please select one surface for optimization.
        /// </summary>
        public static string OptimizeSurfaceReportCmd_Error_SurfaceNotSelected
        {
            get
            {
                return ResourceManager.GetString("OptimizeSurfaceReportCmd_Error_SurfaceNotSelected", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Point Cloud Mesh From Selection.
        /// </summary>
        public static string PointCloudMeshReportCmd_Caption
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to PointCloudMeshReport.
        /// </summary>
        public static string PointCloudMeshReportCmd_CommandName
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_CommandName", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Invalid grid size value.
        /// </summary>
        public static string PointCloudMeshReportCmd_InvalidGridSize
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_InvalidGridSize", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Invalid value.
        /// </summary>
        public static string PointCloudMeshReportCmd_InvalidValue
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_InvalidValue", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Coordinate File Not Selected.
        /// </summary>
        public static string PointCloudMeshReportCmd_NoCoordinate
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_NoCoordinate", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Point Cloud Not Selected.
        /// </summary>
        public static string PointCloudMeshReportCmd_NoPointCloud
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_NoPointCloud", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Point Cloud not in Range.
        /// </summary>
        public static string PointCloudMeshReportCmd_NotPointCloudInRange
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_NotPointCloudInRange", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The point cloud doesn&apos;t contain any point.
        /// </summary>
        public static string PointCloudMeshReportCmd_PointCloudHasNoPoint
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_PointCloudHasNoPoint", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The radius is too small. This might cause program hang.
        /// </summary>
        public static string PointCloudMeshReportCmd_RangeIsTooSmall
        {
            get
            {
                return ResourceManager.GetString("PointCloudMeshReportCmd_RangeIsTooSmall", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to [None].
        /// </summary>
        public static string StringNone
        {
            get
            {
                return ResourceManager.GetString("StringNone", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Computing Change.
        /// </summary>
        public static string SurfaceOptimizer_ComputingDelta
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_ComputingDelta", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Getting Boundary.
        /// </summary>
        public static string SurfaceOptimizer_GettingOutline
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_GettingOutline", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Getting Triangle.
        /// </summary>
        public static string SurfaceOptimizer_GettingTriangle
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_GettingTriangle", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Getting Vertices.
        /// </summary>
        public static string SurfaceOptimizer_GettingVertex
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_GettingVertex", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Getting Vertex Info.
        /// </summary>
        public static string SurfaceOptimizer_GettingVertexInfo
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_GettingVertexInfo", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Optimized Surface for {0}.
        /// </summary>
        public static string SurfaceOptimizer_OptimizedSurfaceNameFormat
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_OptimizedSurfaceNameFormat", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Optimized Surface.
        /// </summary>
        public static string SurfaceOptimizer_OptimizingSurface
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_OptimizingSurface", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Processing Break line.
        /// </summary>
        public static string SurfaceOptimizer_ProcessBreakKine
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_ProcessBreakKine", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Processing Boundary.
        /// </summary>
        public static string SurfaceOptimizer_ProcessOutline
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_ProcessOutline", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Processing Triangle.
        /// </summary>
        public static string SurfaceOptimizer_ProcessTriangle
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_ProcessTriangle", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Registering Triangle.
        /// </summary>
        public static string SurfaceOptimizer_RegisteringTriangle
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_RegisteringTriangle", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Registering Vertices.
        /// </summary>
        public static string SurfaceOptimizer_RegisteringVertex
        {
            get
            {
                return ResourceManager.GetString("SurfaceOptimizer_RegisteringVertex", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Existing fiducial point(s) found, do you want to discard all the existing fiducial point(s) and add/overwrite it?.
        /// </summary>
        public static string TargetExtractionDialog_ConfirmContinue
        {
            get
            {
                return ResourceManager.GetString("TargetExtractionDialog_ConfirmContinue", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Circle.
        /// </summary>
        public static string TargetExtractionDialog_TargetType_Circle
        {
            get
            {
                return ResourceManager.GetString("TargetExtractionDialog_TargetType_Circle", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Sphere.
        /// </summary>
        public static string TargetExtractionDialog_TargetType_Sphere
        {
            get
            {
                return ResourceManager.GetString("TargetExtractionDialog_TargetType_Sphere", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Square.
        /// </summary>
        public static string TargetExtractionDialog_TargetType_Square
        {
            get
            {
                return ResourceManager.GetString("TargetExtractionDialog_TargetType_Square", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Add a Scanner Location.
        /// </summary>
        public static string TLSLocationReport_AddScanner
        {
            get
            {
                return ResourceManager.GetString("TLSLocationReport_AddScanner", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to TLS Location.
        /// </summary>
        public static string TLSLocationReport_Caption
        {
            get
            {
                return ResourceManager.GetString("TLSLocationReport_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to TLSLocationReport.
        /// </summary>
        public static string TLSLocationReport_CommandName
        {
            get
            {
                return ResourceManager.GetString("TLSLocationReport_CommandName", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Select Points.
        /// </summary>
        public static string TLSLocationReport_SelectPoints
        {
            get
            {
                return ResourceManager.GetString("TLSLocationReport_SelectPoints", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Transform Cross-Section Sheet To 3D.
        /// </summary>
        public static string TransformCrossSectionSheetTo3D_Caption
        {
            get
            {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3D_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to TransformCrossSectionSheetTo3D.
        /// </summary>
        public static string TransformCrossSectionSheetTo3D_CommandName
        {
            get
            {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3D_CommandName", resourceCulture);
            }
        }
    }
}
