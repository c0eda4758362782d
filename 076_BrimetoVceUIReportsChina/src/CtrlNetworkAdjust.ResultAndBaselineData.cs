using System;
using System.Linq;

using Brimeto.Sdk;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Feature;
using Brimeto.Sdk.Reports;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;
using PGO = Brimeto.Vce.Interfaces.ProjectSettings;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.ReportsChina
{
    /// <summary>
    /// Networks adjustment report
    /// </summary>
    public partial class CtrlNetworkAdjust : ReportBase
    {
        /// <summary>
        /// NetWorkAdjustVisibilitySettings 
        /// </summary>
        public partial class NetWorkAdjustVisibilitySettings : PGO.PGObjectCollection
        {
            /// <summary>
            /// Decides whether to show \Adjusted ECEF Coordinates (WGS84)".
            /// </summary>
            public bool AdjustECEFCoordinate
            {
                get
                {
                    if (m_AdjustECEFCoordinate != null)
                        return (bool)m_AdjustECEFCoordinate.Value;
                    else
                        return m_report.ReportDefinition.GetBool(
                            "ChinaReports:NetworkAdjustReport:AdjustECEFCoordinate", false);
                }
            }
            /// <summary>
            /// Decides whether to show \"3D Baseline Vector Residual".
            /// </summary>
            public bool ThreeDBaselineVectorResidual
            {
                get
                {
                    if (m_ThreeDBaselineVectorResidual != null)
                        return (bool)m_ThreeDBaselineVectorResidual.Value;
                    else
                        return m_report.ReportDefinition.GetBool(
                            "ChinaReports:NetworkAdjustReport:ThreeDBaselineVectorResidual", false);
                }
            }
            /// <summary>
            /// Decides whether to show \"3D Baseline Vector Stability".
            /// </summary>
            public bool ThreeDBaselineVectorStablility
            {
                get
                {
                    if (m_ThreeDBaselineVectorStablility != null)
                        return (bool)m_ThreeDBaselineVectorStablility.Value;
                    else
                        return m_report.ReportDefinition.GetBool(
                            "ChinaReports:NetworkAdjustReport:ThreeDBaselineVectorStablility", false);
                }
            }
            /// <summary>
            /// Decides whether to show \"Adjusted Distance with Precision".
            /// </summary>
            public bool AdjustedDistancePrecision
            {
                get
                {
                    if (m_AdjustedDistancePrecision != null)
                        return (bool)m_AdjustedDistancePrecision.Value;
                    else
                        return m_report.ReportDefinition.GetBool(
                            "ChinaReports:NetworkAdjustReport:AdjustedDistancePrecision", false);
                }
            }
            /// <summary>
            /// Decides whether to show \"Geodetic and Grid Coordinates".
            /// </summary>
            public bool GeodeticCoordGridCoord
            {
                get
                {
                    if (m_GeodeticCoordGridCoord != null)
                        return (bool)m_GeodeticCoordGridCoord.Value;
                    else
                        return m_report.ReportDefinition.GetBool(
                            "ChinaReports:NetworkAdjustReport:GeodeticCoordGridCoord", false);
                }
            }
            /// <summary>
            /// Decides whether to show "Baseline ID".
            /// </summary>
            public bool BaselineID
            {
                get
                {
                    if (m_BaselineID != null)
                        return (bool)m_BaselineID.Value;
                    else
                        return m_report.ReportDefinition.GetBool(
                            "ChinaReports:NetworkAdjustReport:BaselineID", false);
                }
            }
        }

        /// <summary>
        /// inner class used to store network result data
        /// </summary>
        public class NetworkResultData
        {
            /// <summary>
            /// the serial number for the network result point
            /// </summary>
            private uint m_SerialNumber;
            /// <summary>
            /// the name of the network result point
            /// </summary>
            private string m_PointName;
            /// <summary>
            /// the northing of the network result point
            /// </summary>
            private double m_Northing;
            /// <summary>
            /// the easting of the network result point
            /// </summary>
            private double m_Easting;
            /// <summary>
            /// the elevation of the network result point
            /// </summary>
            private double m_Elevation;
            /// <summary>
            /// the standard variance of the northing
            /// </summary>
            private double mf_NorthingStdVariance;
            /// <summary>
            /// the standard variance of the easting
            /// </summary>
            private double mf_EastingStdVariance;
            /// <summary>
            /// the standard variance of the elevation
            /// </summary>
            private double mf_ElevationStdVariance;
            /// <summary>
            /// the Mp of the elevation
            /// </summary> 
            private double mf_Mp;
            /// <summary>
            /// the default constructor
            /// </summary>
            internal NetworkResultData()
            {
                m_SerialNumber = 0;
                m_PointName = String.Empty;
                m_Northing = 0;
                m_Easting = 0;
                m_Elevation = 0;
                mf_NorthingStdVariance = 0;
                mf_EastingStdVariance = 0;
                mf_ElevationStdVariance = 0;
                mf_Mp = 0;
            }
            /// <summary>
            /// Property for the serial number 
            /// </summary>
            /// <value>the serial number</value>
            public uint SerialNumber
            {
                get
                {
                    return m_SerialNumber;
                }
                set
                {
                    m_SerialNumber = value;
                }
            }
            /// <summary>
            /// Property for the point name
            /// </summary>
            /// <value>the point name</value>
            public string PointName
            {
                get
                {
                    return m_PointName;
                }
                set
                {
                    m_PointName = value;
                }
            }
            /// <summary>
            /// Property for the point northing
            /// </summary>
            /// <value>the point northing</value>
            public double Northing
            {
                get
                {
                    return m_Northing;
                }
                set
                {
                    m_Northing = value;
                }
            }
            /// <summary>
            /// Property for the point easting
            /// </summary>
            /// <value>the point easting</value>
            public double Easting
            {

                get
                {
                    return m_Easting;
                }
                set
                {
                    m_Easting = value;
                }
            }
            /// <summary>
            /// Property for the point elevation
            /// </summary>
            /// <value>the point elevation</value>
            public double Elevation
            {

                get
                {
                    return m_Elevation;
                }
                set
                {
                    m_Elevation = value;
                }
            }
            /// <summary>
            /// Property for the point northing standard varicance
            /// </summary>
            /// <value>the point northing standard variance</value>
            public double NorthingStandardDeviation
            {
                get
                {
                    return mf_NorthingStdVariance;
                }
                set
                {
                    mf_NorthingStdVariance = value;
                }
            }
            /// <summary>
            ///  Property for the point easting stanard varicance
            /// </summary>
            /// <value>the point easting standrad variance</value>
            public double EastingStandardDeviation
            {
                get
                {
                    return mf_EastingStdVariance;
                }
                set
                {
                    mf_EastingStdVariance = value;
                }
            }
            /// <summary>
            /// Property for the point elevation stanard varicance
            /// </summary>
            /// <value>the point elevation standrad variance</value>
            public double ElevationStdDev
            {
                get
                {
                    return mf_ElevationStdVariance;
                }
                set
                {
                    mf_ElevationStdVariance = value;
                }
            }
            /// <summary>
            /// Property for the point mp
            /// </summary>
            /// <value>the mp</value>
            public double Mp
            {

                get
                {
                    return mf_Mp;
                }
                set
                {
                    mf_Mp = value;
                }
            }
            /// <summary>
            /// fill the report xml doc to show
            /// </summary>
            /// <param name="node">the IReportNode used to store data</param>
            public void Write(IReportNode node)
            {
                node.Add("SerialNumber", m_SerialNumber);
                node.Add("PointName", m_PointName);
                node.Add("Northing", m_Northing);
                node.Add("Easting", m_Easting);
                node.Add("Elevation", m_Elevation);
                node.Add("NorthingStdVar", mf_NorthingStdVariance);
                node.Add("EastingStdVar", mf_EastingStdVariance);
                node.Add("ElevationStdVar", mf_ElevationStdVariance);
                node.Add("MPIndicator", mf_Mp);
            }
        }
        /// <summary>
        /// the point data of by ECEF,geodetic and grid
        /// </summary>
        [Serializable]
        public partial class PointData
        {
            /// <summary>
            /// the seridal number of the result points
            /// </summary>
            uint m_SerialNumber;
            /// <summary>
            /// the name of the result points
            /// </summary>
            string m_PointName;
            /// <summary>
            /// the x of the result points
            /// </summary>
            double m_PointX;
            /// <summary>
            ///  the y of the result points
            /// </summary>
            double m_PointY;
            /// <summary>
            /// the z of the result points
            /// </summary>
            double m_PointZ;
        };
        /// <summary>
        /// inner class used to store baseline adjust result
        /// </summary>
        [Serializable]
        public class BaselineResultData
        {
            /// <summary>
            /// the observation name
            /// </summary>
            private string m_ObsName = String.Empty;
            /// <summary>
            /// the name of from point
            /// </summary>
            private string m_FromName = String.Empty;
            /// <summary>
            /// the name of to point
            /// </summary>
            private string m_ToName = String.Empty;
            /// <summary>
            /// the Ellipsoid Distance
            /// </summary>
            private double m_EllipsoidDistance = 0;
            /// <summary>
            /// the x Delta
            /// </summary>
            private double m_DeltaX = 0;
            /// <summary>
            /// the y delta
            /// </summary>
            private double m_DeltaY = 0;
            /// <summary>
            /// the z delta
            /// </summary>
            private double m_DeltaZ = 0;
            /// <summary>
            /// the default constructor
            /// </summary>
            internal BaselineResultData()
            {
                m_ObsName = String.Empty;
                m_FromName = String.Empty;
                m_ToName = String.Empty;
                m_DeltaX = 0;
                m_DeltaY = 0;
                m_DeltaZ = 0;
                m_EllipsoidDistance = 0;
            }
            /// <summary>
            /// Property for the observation name
            /// </summary>
            /// <value>the observation name</value>
            public string ObservationName
            {
                get
                {
                    return m_ObsName;
                }
                set
                {
                    m_ObsName = value;
                }
            }
            /// <summary>
            /// Property for the from point name
            /// </summary>
            /// <value>the from point name</value>
            public string FromName
            {
                get
                {
                    return m_FromName;
                }
                set
                {
                    m_FromName = value;
                }
            }
            /// <summary>
            /// Property for the to point name
            /// </summary>
            /// <value>the to point name</value>
            public string ToName
            {
                get
                {
                    return m_ToName;
                }
                set
                {
                    m_ToName = value;
                }
            }
            /// <summary>
            /// Property for the Ellipsoid Distance 
            /// </summary>
            /// <value>the Ellipsoid Distance</value>
            public double EllipsoidDistance
            {
                get
                {
                    return m_EllipsoidDistance;
                }
                set
                {
                    m_EllipsoidDistance = value;
                }
            }
            /// <summary>
            /// Property for the x delta
            /// </summary>
            /// <value>the x delta</value>
            public double DeltaX
            {
                get
                {
                    return m_DeltaX;
                }
                set
                {
                    m_DeltaX = value;
                }
            }
            /// <summary>
            /// Property for the y delta
            /// </summary>
            /// <value>the y delta</value>
            public double DeltaY
            {
                get
                {
                    return m_DeltaY;
                }
                set
                {
                    m_DeltaY = value;
                }
            }
            /// <summary>
            /// Property for the z delta
            /// </summary>
            /// <value>the z delta</value>
            public double DeltaZ
            {
                get
                {
                    return m_DeltaZ;
                }
                set
                {
                    m_DeltaZ = value;
                }
            }

            /// <summary>
            /// create the xml doc used to show in report
            /// </summary>
            /// <param name="node">the IReportNode object</param>
            public void Write(IReportNode node)
            {
                node.Add("Observation", m_ObsName);
                node.Add("From", m_FromName);
                node.Add("To", m_ToName);
                node.Add("EllipsoidDist", m_EllipsoidDistance);
                node.Add("DeltaX", m_DeltaX);
                node.Add("DeltaY", m_DeltaY);
                node.Add("DeltaZ", m_DeltaZ);
            }
        }
        /// <summary>
        /// inner class used to store baseline adjust reliability
        /// </summary>
        [Serializable]
        public class BaselineReliabilityData
        {
            /// <summary>
            ///  the observation name
            /// </summary>
            private string m_ObsName = String.Empty;
            /// <summary>
            /// the name of from point
            /// </summary>
            private string m_FromName = String.Empty;
            /// <summary>
            /// the name of to point
            /// </summary>
            private string m_ToName = String.Empty;
            /// <summary>
            /// the reliability of x 
            /// </summary>
            private double m_reX = 0;
            /// <summary>
            /// the reliability of y
            /// </summary>
            private double m_reY = 0;
            /// <summary>
            /// teh reliability of z
            /// </summary>
            private double m_reZ = 0;
            /// <summary>
            /// the default constructor
            /// </summary>
            internal BaselineReliabilityData()
            {
                m_ObsName = String.Empty;
                m_FromName = String.Empty;
                m_ToName = String.Empty;
                m_reX = 0;
                m_reY = 0;
                m_reZ = 0;
            }
            /// <summary>
            /// Property for the observation name
            /// </summary>
            /// <value>the observation name</value>
            public string ObservationName
            {
                get
                {
                    return m_ObsName;
                }
                set
                {
                    m_ObsName = value;
                }
            }
            /// <summary>
            /// Property for the from point name
            /// </summary>
            /// <value>the from point name</value>
            public string FromName
            {
                get
                {
                    return m_FromName;
                }
                set
                {
                    m_FromName = value;
                }
            }
            /// <summary>
            /// Property for the to point name
            /// </summary>
            /// <value>the to point name</value>
            public string ToName
            {
                get
                {
                    return m_ToName;
                }
                set
                {
                    m_ToName = value;
                }
            }
            /// <summary>
            /// Property for the x reliability
            /// </summary>
            /// <value>the x reliability</value>
            public double ReliabilityX
            {
                get
                {
                    return m_reX;
                }
                set
                {
                    m_reX = value;
                }
            }
            /// <summary>
            /// Property for the y reliability
            /// </summary>
            /// <value>the y reliability</value>
            public double ReliabilityY
            {
                get
                {
                    return m_reY;
                }
                set
                {
                    m_reY = value;
                }
            }
            /// <summary>
            /// Property for the z reliability
            /// </summary>
            /// <value>the z reliability</value>
            public double ReliabilityZ
            {
                get
                {
                    return m_reZ;
                }
                set
                {
                    m_reZ = value;
                }
            }

            /// <summary>
            /// create the xml doc used to show in report
            /// </summary>
            /// <param name="node">the IReportNode object</param>
            public void Write(IReportNode node)
            {
                node.Add("Observation", m_ObsName);
                node.Add("From", m_FromName);
                node.Add("To", m_ToName);
                node.Add("Reliability X", m_reX);
                node.Add("Reliability Y", m_reY);
                node.Add("Reliability Z", m_reZ);
            }
        }
        /// <summary>
        /// inner class used to store post adjust baseline result
        /// </summary>
        [Serializable]
        public class AdjustBaselineResultData
        {
            /// <summary>
            /// the observation name
            /// </summary>
            private string m_ObsName = String.Empty;
            /// <summary>
            /// the name of the from point
            /// </summary> 
            private string m_FromName = String.Empty;
            /// <summary>
            /// the name of end point
            /// </summary>
            private string m_ToName = String.Empty;
            /// <summary>
            /// the ellipsiod distance error
            /// </summary>
            private double m_EllipsoidDistErr = 0;
            /// <summary>
            /// the ellipsoid distance 
            /// </summary>
            private double m_EllipsoidDistance = 0;
            /// <summary>
            /// the default constructor
            /// </summary>
            internal AdjustBaselineResultData()
            {
                m_ObsName = String.Empty;
                m_FromName = String.Empty;
                m_ToName = String.Empty;
                m_EllipsoidDistErr = 0;
                m_EllipsoidDistance = 0;
            }
            /// <summary>
            /// Property for the observation name
            /// </summary>
            /// <value>the observation name</value>
            public string ObservationName
            {
                get
                {
                    return m_ObsName;
                }
                set
                {
                    m_ObsName = value;
                }
            }
            /// <summary>
            /// Property for the from point name
            /// </summary>
            /// <value>the from point name</value>
            public string FromName
            {
                get
                {
                    return m_FromName;
                }
                set
                {
                    m_FromName = value;
                }
            }
            /// <summary>
            /// Property for the to point name
            /// </summary>
            /// <value>the to point name</value>
            public string ToName
            {
                get
                {
                    return m_ToName;
                }
                set
                {
                    m_ToName = value;
                }
            }
            /// <summary>
            /// Property for the post ajust Ellipsoid Distance 
            /// </summary>
            /// <value>the post ajust Ellipsoid Distance</value>
            public double EllipsoidDistance
            {
                get
                {
                    return m_EllipsoidDistance;
                }
                set
                {
                    m_EllipsoidDistance = value;
                }
            }
            /// <summary>
            /// Property for the Ellip Distance Error
            /// </summary>
            public double EllipsoidDistErr
            {
                get
                {
                    return m_EllipsoidDistErr;
                }
                set
                {
                    m_EllipsoidDistErr = value;
                }
            }
            /// <summary>
            /// Property for the MSS
            /// </summary>
            /// <value>the MSS</value>
            public string MSS
            {
                get
                {
                    // get the round value
                    int nMss = (int)(m_EllipsoidDistance / m_EllipsoidDistErr + 0.5);
                    return "1/" + nMss.ToString();
                }
            }
            /// <summary>
            /// Property for the PPM
            /// </summary>
            /// <value>the PPM</value>
            public double PPM
            {
                get
                {
                    return (m_EllipsoidDistErr * 1000000.0 / m_EllipsoidDistance);
                }
            }
            /// <summary>
            /// create the xml doc used to show in report
            /// </summary>
            /// <param name="node">the IReportNode object</param>
            public void Write(IReportNode node)
            {
                node.Add("Observation", m_ObsName);
                node.Add("From", m_FromName);
                node.Add("To", m_ToName);
                node.Add("EllipsoidDist", m_EllipsoidDistance);
                node.Add("Standard Deviation", m_EllipsoidDistErr);
                node.Add("StrMSS", "1/" + ((int)(m_EllipsoidDistance / m_EllipsoidDistErr + 0.5)).ToString());
                node.Add("PPM", m_EllipsoidDistErr * 1000000.0 / m_EllipsoidDistance);

            }

        }

    }
}
