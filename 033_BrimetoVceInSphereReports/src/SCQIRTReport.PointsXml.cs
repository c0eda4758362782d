/*
 * Writes two parts of the SCQIRT report. WritePointsXml builds a QItemsData element with one QItem
 * for each non-deleted generic observation whose settings text contains a QItem tag, and streams
 * it. StringTable adds the horizontal accuracy settings for three quality levels, an accuracy
 * figure taken from the longest base-to-rover separation, and one record for each quality flag
 * message. Both methods read LabelsById, so it must be filled beforehand.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Settings;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.InSphere.Reports
{
    public partial class SCQIRTReport : ReportBase, IReportContext
    {
        /// <summary>
        /// Each QItem carries the serial number, job name, point id, feature codes and the stored
        /// settings fragment. The cast to RDPoint throws for an observation of any other type.
        /// </summary>
        private void WritePointsXml(IReportStream stream, IReportRenderingContext context)
        {
            XmlElement myNameTag;
            StringBuilder sb;
            XmlDocumentFragment myCodingTag;
            IFeatureCode[] features;
            int index;
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement element = xmlDocument.CreateElement("QItemsData");

            foreach (RawDataBlock rawDataBlock in RawDataContainer.ProvideRawDataContainer((IProject)context.Project).RawDataBlocks)
            {
                foreach (RDGenericObs rdGenericObs in rawDataBlock.RawData.OfType<RDGenericObs>())
                {
                    if (rdGenericObs.Status == TransactionStatus.Deleted)
                    {
                        continue;
                    }

                    // The test for a literal <QItem> tag is case-sensitive; observations with no
                    // entry or without that tag are skipped.
                    if (!LabelsById.ContainsKey(rdGenericObs.SerialNumber) || !LabelsById[rdGenericObs.SerialNumber].Contains("<QItem>"))
                    {
                        continue;
                    }

                    var myQItemsDataTag = xmlDocument.CreateElement("QItem");
                    sb = new StringBuilder();
                    myQItemsDataTag.SetAttribute("SerialNumber", rdGenericObs.SerialNumber.ToString());
                    myQItemsDataTag.SetAttribute("JobName", rawDataBlock.JobName);
                    myNameTag = myQItemsDataTag.OwnerDocument.CreateElement("Id");
                    var myPoint = (RDPoint)rdGenericObs;
                    features = myPoint.FeatureCodes;
                    myNameTag.InnerText = myPoint.PointID;
                    myQItemsDataTag.AppendChild(myNameTag);
                    myQItemsDataTag.SetAttribute("ReferenceID", "");
                    // Each code is prefixed with <eo>, so codes A and B give <eo>A<eo>B. Because
                    // this is set as InnerText, the markup is escaped on output, and Trim only
                    // removes whitespace at the ends.
                    for (index = 0; index < features.Length; ++index)
                    {
                        var code = features[index];
                        sb.Append("<eo>" + code.Code);
                    }

                    myNameTag = myQItemsDataTag.OwnerDocument.CreateElement("description");
                    myNameTag.InnerText = sb.ToString().Trim();

                    myQItemsDataTag.AppendChild(myNameTag);

                    myCodingTag = myQItemsDataTag.OwnerDocument.CreateDocumentFragment();
                    // InnerXml parses the stored settings text, so its elements become children of
                    // the QItem; text that is not well-formed throws here.
                    myCodingTag.InnerXml = LabelsById[rdGenericObs.SerialNumber];
                    myQItemsDataTag.AppendChild(myCodingTag);
                    element.AppendChild(myQItemsDataTag);
                }
            }

            // The element is written once, after all blocks, and is then cleared of its children
            // and attributes.
            stream.Write(element);
            element.RemoveAll();
        }

        /// <summary>
        /// Builds a GPS_H_ACCURACY subtree with the rover (MAJOR) and base (MINOR) initial
        /// horizontal errors for quality levels 1 to 3, the current values and the proportional
        /// error. It then adds ACCURACY_RESULT and a QUALITY_FLAGS subtree.
        /// </summary>
        private void StringTable(IReportNode node, IReportRenderingContext context)
        {
            CSDefinition cSDefinition = CSDContainer.ProvideCSDContainer((IProject)context.Project).CSD;
            int myIndex;
            RawDataContainer myContainer = RawDataContainer.ProvideRawDataContainer((IProject)context.Project);

            var mySettings = CompSettings.ProvideSettingsObject((IProject)context.Project);
            var myLevelOneQuality = (CoordQuality)1;
            var myLevelTwoQuality = (CoordQuality)2;
            var myLevelThreeQuality = (CoordQuality)3;

            var myMaxDistance = 0.0;
            var myMaxDistanceHorizontal = 0.0;
            // These receive the outputs of Separation; only myDistance is read afterwards.
            double mySeparationA = 0.0, myDistance = 0.0, mySeparationB = 0.0, mySeparationC = 0.0, mySeparationD = 0.0;
            IReportNode myDataNode = node.CreateChildNode("GPS_H_ACCURACY");

            IReportNode myAccuracyData = myDataNode.CreateChildNode("LEVELS_HOR_ACCURACY");
            myAccuracyData.Add("MAJOR", (double)mySettings.GetParameterOnLevel("InitialHorStdErrorRover", myLevelOneQuality))
                .AddAttribute("ACCURACY_LEVEL", 1);

            myAccuracyData.Add("MINOR", (double)mySettings.GetParameterOnLevel("InitialHorStdErrorBase", myLevelOneQuality))
                .AddAttribute("ACCURACY_LEVEL", 1);

            myAccuracyData.Add("MAJOR", (double)mySettings.GetParameterOnLevel("InitialHorStdErrorRover", myLevelTwoQuality))
                .AddAttribute("ACCURACY_LEVEL", 2);

            myAccuracyData.Add("MINOR", (double)mySettings.GetParameterOnLevel("InitialHorStdErrorBase", myLevelTwoQuality))
                .AddAttribute("ACCURACY_LEVEL", 2);

            myAccuracyData.Add("MAJOR", (double)mySettings.GetParameterOnLevel("InitialHorStdErrorRover", myLevelThreeQuality))
                .AddAttribute("ACCURACY_LEVEL", 3);

            myAccuracyData.Add("MINOR", (double)mySettings.GetParameterOnLevel("InitialHorStdErrorBase", myLevelThreeQuality))
                .AddAttribute("ACCURACY_LEVEL", 3);

            IReportNode myHorData = myDataNode.CreateChildNode("HOR");
            myHorData.Add("MAJOR", (double)mySettings.GetParameter("InitialHorStdErrorRover"));
            myHorData.Add("MINOR", (double)mySettings.GetParameter("InitialHorStdErrorBase"));

            IReportNode myConversionData = myHorData.CreateChildNode("CONVERRION_ERROR");
            var myConversionError = (ProportionalError)mySettings.GetParameter("ProportionalError");
            myConversionData.Add("OFFSET_COMP", myConversionError.Offset);
            myConversionData.Add("SCALE_COMP", myConversionError.Scale);

            // Each RTK vector observed from a station base's point, except target observations, is
            // measured against that base. The pair with the largest separation distance sets both
            // maxima. Its horizontal distance uses the first two Position coordinates, so a base
            // at (0,0) and a rover at (3,4) give 5.
            foreach (var raw in myContainer.RawDataBlocks)
            {
                var myVectors = raw.RawData.OfType<RDStationBase>().ToArray();
                for (myIndex = 0; myIndex < myVectors.Length; ++myIndex)
                {
                    var myVector = myVectors[myIndex];

                    var myPoint = (Point)myContainer.RawDataAccess.FindPoint(myVector);
                    var myBase = myPoint.GetPosition(CoordType.LLHLocal);

                    // Bases and rovers that have no local LLH position never contribute to the
                    // maxima.
                    if (myBase is null)
                    {
                        continue;
                    }

                    var myBasePosition = myPoint.Position.ToArray();

                    foreach (var myRover in myContainer.RawDataAccess.GetObservationsFrom(myPoint.SerialNumber).OfType<RTKVector>())
                    {
                        if (this.IsTargetObservation(myRover))
                        {
                            continue;
                        }

                        var myRoverPoint = (Point)myContainer.RawDataAccess.FindPoint(myRover);
                        var myRoverPosition = myRoverPoint.GetPosition(CoordType.LLHLocal);
                        if (myRoverPosition is null)
                        {
                            continue;
                        }

                        var myRoverError = myRoverPoint.Position.ToArray();
                        cSDefinition.ITransformer.Separation(myBase, myRoverPosition, ref mySeparationA, ref myDistance, ref mySeparationB, ref mySeparationC, ref mySeparationD);
                        if (myMaxDistance < myDistance)
                        {
                            myMaxDistance = myDistance;
                            myMaxDistanceHorizontal = Math.Sqrt(Math.Pow(myRoverError[0] - myBasePosition[0], 2) + Math.Pow(myRoverError[1] - myBasePosition[1], 2));
                        }
                    }
                }
            }

            // If no pair qualified, the horizontal maximum stays 0 and empty texts are written,
            // which also avoids dividing by zero below.
            if (double.IsNaN(myMaxDistanceHorizontal) || myMaxDistanceHorizontal <= 0)
            {
                node.Add("ACCURACY_RESULT", string.Empty).AddAttribute("HOR_PD", string.Empty);
            }
            else
            {
                using (var myUnits = new Brimeto.Vce.Units.Units(context.Project))
                {
                    // PPM is the gap between the separation distance and the horizontal distance,
                    // times one million, divided by the horizontal distance; a gap of 0.002 over
                    // 1000 gives 2.
                    var myDifference = Math.Abs(myMaxDistanceHorizontal - myMaxDistance);
                    node.Add("ACCURACY_RESULT", string.Format("Accuracy: {0} out of {1} [PPM {2}]", myUnits.Linear(myDifference.ToString(), true, 0), myUnits.Linear(myMaxDistanceHorizontal.ToString(), true), myUnits.Generic(((myDifference * 1000000) / myMaxDistanceHorizontal).ToString(), 0)))
                    .AddAttribute("HOR_PD", myDifference * 1000000 / myMaxDistanceHorizontal);
                }
            }

            QualityFlagManager myManager = QualityFlagManager.ProvideManager((IProject)context.Project);

            var myQualityFlagsNode = node.CreateChildNode("QUALITY_FLAGS");
            // Each message of each flag becomes a record with the flag's serial number, the type
            // text, one element per observed entity and the body.
            foreach (QualityMarkingFlag myQualityFlag in myManager)
            {
                foreach (var myMessage in myQualityFlag.GetMessages)
                {
                    IReportNode myRecord = myQualityFlagsNode.CreateChildNode("QUALITY_FLAG_RECORD");

                    myRecord.AddAttribute("QUALITY_FLAG_TYPE", myMessage.Type.GetLocalizedString());
                    myRecord.AddAttribute("QUALITY_FLAG_SERIAL_NUMBER", myQualityFlag.SerialNumber);

                    var myObservedEntities = myQualityFlag.ObservedEntities;

                    for (myIndex = 0; myIndex < myObservedEntities.Length; ++myIndex)
                    {
                        uint entity = myObservedEntities[myIndex];
                        myRecord.Add("QUALITY_FLAG_OBSERVED_ENTITY", entity);
                    }

                    myRecord.Add("QUALITY_FLAG_BODY", myMessage.Body);
                }
            }
        }
    }
}
