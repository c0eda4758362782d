namespace Brimeto.Sdk.UI {
    internal partial class StringTable {

        /// <summary>
        ///    Looks up a localized string similar to Minimum segment length must be greater than zero..
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_MinimumSegmentLengthMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61664), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Point is not valid.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_PointIsNotValid {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60734), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Processing line:.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_ProcessingLinePrefix {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 58370), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Reference alignment must be selected..
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_ReferencedLinesNotSelected {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60883), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Cross sectioning created from alignment &apos;{0}&apos; was not successful for the following reasons:.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_ResultMessage {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59609), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Search width must be greater than zero..
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_SearchWidthMustBeGreatherThanZero {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60655), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Select point cloud points &lt;a href=&quot;{0}&quot;&gt;Help&lt;/a&gt;.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_SelectingPointCloudPoints {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 57525), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to &quot;Start&quot; and &quot;End&quot; points cannot be equal..
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_StartAndEndPointsCannotBeEqual {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61403), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Start station is not on the selected alignment..
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_StartStationMustBeOnTheSelectedAlignment {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59699), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Station interval must be greater than zero..
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_StationIntervalMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59059), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Station is not valid.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_StationIsNotValid {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61680), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Adjusting connections.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_Trimesh_AdjustingConnections {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59133), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Computing intersections.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_Trimesh_ComputingIntersections {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 58130), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Constructing meshes.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_Trimesh_ConstructingMeshes {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63689), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Constructing profile line.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_Trimesh_ConstructingProfileLine {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63473), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Finding closest lines.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_Trimesh_FindingClosestLines {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63281), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Getting triangles.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_Trimesh_GettingTriangles {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62742), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Joining connected lines.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_Trimesh_JoiningConnectedLines {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62367), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Removing unnecessary lines.
        /// </summary>
        internal static string CreateCrossSectionsFromPointCloud_Trimesh_RemovingUnnecessaryLines {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61040), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Project is required..
        /// </summary>
        internal static string CreateLinestring_Execute_Project_required_to_create_a_linestring {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 57435), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Failed to parse &apos;{0}&apos;.
        /// </summary>
        internal static string CreateLinestringFromPoint_ParseError {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 57843), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to 10,5 15-40,50,52,30,36 7-30 8 6 9 11-12 : This creates five linestrings, from point numbers {10,5}, {15,16,17,...,38,39,40}, {50,52,30,36}, {7,8,9,...,29,30}, {8}, {6}, {9}, {11,12}.
        /// </summary>
        internal static string CreateLinestringFromPoints_Example1 {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63058), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to 15-40 : This creates one linestring from point numbers {15,16,17,...,38,39,40}..
        /// </summary>
        internal static string CreateLinestringFromPoints_Example2 {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59220), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Examples of requests and resultant linestrings:.
        /// </summary>
        internal static string CreateLinestringFromPoints_Example3 {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62971), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to 12,32 : This creates two linestrings: {12}, {32}..
        /// </summary>
        internal static string CreateLinestringFromPoints_Example4 {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60550), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to You did not specify point numbers to create linestring..
        /// </summary>
        internal static string CreateLinestringFromPoints_MissingPointNumbers {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63422), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to No points are selected..
        /// </summary>
        internal static string CreateLinestringFromPoints_NothingSelected {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60756), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Creating linestrings from selected points (1).
        /// </summary>
        internal static string CreateLinestringFromPoints_UndoCaption {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59744), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to CMV is required..
        /// </summary>
        internal static string CreateMachineDataSurfacesViewModel_CreateMachineDataSurfacesViewModel__cmv {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59208), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Elevation is required..
        /// </summary>
        internal static string CreateMachineDataSurfacesViewModel_CreateMachineDataSurfacesViewModel__elev {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61860), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Machine Data Project (.mdp) is required..
        /// </summary>
        internal static string CreateMachineDataSurfacesViewModel_CreateMachineDataSurfacesViewModel__mdp {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61499), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Passes is required..
        /// </summary>
        internal static string CreateMachineDataSurfacesViewModel_CreateMachineDataSurfacesViewModel__passcount {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60713), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Cannot close the Mahcine Data Progect. {0}.
        /// </summary>
        internal static string CreateMachineDataSurfacesViewModel_CreateMachineDataSurfacesViewModel_Close {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60468), resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to Could not create Machine Data Surfaces: {0}.
        /// </summary>
        internal static string CreateMachineDataSurfacesViewModel_CreateMachineDataSurfacesViewModel_Create {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62613), resourceCulture);
            }
        }
    }
}
