namespace Brimeto.Vce.UI.ReportsChina
{
    public partial class CtrlNetworkAdjust
    {
        // The node names the report's data classes write their values under, which no file declares (named as the network
        // result data names its own nodes).
        internal static class DataName
        {
            /// <summary>
            /// Each value is the node name that writers and readers of the data must agree on.
            /// Renaming a string renames the node for every class that uses it.
            /// </summary>
            public const string SerialNumber = "SerialNumber";
            public const string PointName = "PointName";
            public const string PointX = "PointX";
            public const string PointY = "PointY";
            public const string PointZ = "PointZ";
            public const string Latitude = "Latitude";
            public const string Longitude = "Longitude";
            public const string Height = "Height";
            public const string DX = "DX";
            public const string DY = "DY";
            public const string DZ = "DZ";
            public const string SemiMaAxis = "SemiMaAxis";
            public const string SemiMiAxis = "SemiMiAxis";
            public const string Azimuth = "Azimuth";
            /// <summary>
            /// These three values are shorter than their constant names (Observation, From, To), so
            /// search by the value when tracing the nodes.
            /// </summary>
            public const string ObservationName = "Observation";
            public const string FromPoint = "From";
            public const string ToPoint = "To";
            public const string EllipsoidDistance = "EllipsoidDistance";
            public const string Tolerance = "Tolerance";
            public const string Sigma = "Sigma";
            public const string Status = "Status";
        }
    }
}
