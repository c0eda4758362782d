/*
 * Decides which observations count as target observations and adds one CQ100Position node for each
 * qualifying RTK vector, using the settings XML stored per serial number in LabelsById.
 * ParseXmlValues wraps a settings fragment in a root element and returns the Value, Property and
 * Code texts in that order, or an empty list if any of them is missing; the other two methods
 * index into that list. AddObservationNodes first collects each raw data block's Mast_Tower_SN
 * values, then visits the vectors and counts how many of those values match each vector.
 * LabelsById must already be filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.JobXML;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.ReportEngine;
using IVCEReportNode = Brimeto.Vce.Interfaces.Report.IReportNode;

namespace Brimeto.Vce.InSphere.Reports
{
    public partial class SCQIRTReport : ReportBase, Brimeto.Vce.Interfaces.Report.IReportContext
    {
        /// <summary>
        /// Returns true when there is no settings entry or the parsed list is short. It also
        /// returns true when the first item equals Code (ignoring case) and the second item is one
        /// of the listed texts. A first item of Description returns true only when the second item
        /// is 0, and every other case returns false. ParseXmlValues puts the Value text first and
        /// the Property text second, so these checks compare those two fields.
        /// </summary>
        private bool IsTargetObservation(RDGenericObs rdobs)
        {
            if(!LabelsById.ContainsKey(rdobs.SerialNumber)) return true;

            List<string> answerList = ParseXmlValues(LabelsById[rdobs.SerialNumber]);
            // ParseXmlValues returns either zero or three items, so fewer than 2 means the
            // fragment lacked Code, Property or Value.
            if(answerList.Count < 2) return true;

            if(string.Compare(answerList[0], "Code", true) == 0)
            {
                // This match is exact and case-sensitive, unlike the case-insensitive test on the
                // first item.
                switch(answerList[1])
                {
                    case "0":
                    case "Show points above RL1 or RL2 but not RTX":
                    case "Mask RL2 with Vertical SD >=" :
                    case "Mask RL2 with 3D SD >=" :
                    case "Mask RL1 with Vertical SD >=" :
                    case "Mask RL1 with 3D SD >=":
                    case "Mask RTX with Vertical SD >=":
                    case "Mask RTX with 3D SD >=":
                        return true;
                    default:
                        break;
                    }
            }
            else if (string.Compare(answerList[0], "Description", true) == 0)
            {
                return (string.Compare(answerList[1], "0", true) == 0);
            }
            
            return false;
        }

        /// <summary>
        /// Returns the Value, Property and Code inner texts in that order. It returns an empty list
        /// for null or empty input, or when any of the three child elements is absent, so callers
        /// never get a partial list.
        /// </summary>
        private List<string> ParseXmlValues(string xml)
        {
            List<string> ret = new List<string>();


            XmlDocument xmlDoc = new XmlDocument();
            if (string.IsNullOrEmpty(xml))
            {
                return ret;
            }

            // The wrapper root lets a fragment with several sibling elements load as one document;
            // malformed text makes LoadXml throw, and nothing here catches it.
            xmlDoc.LoadXml(string.Format("<JOBSETTINGS>{0}</JOBSETTINGS>", xml));
            

            XmlNode qCode = xmlDoc.FirstChild.SelectSingleNode("Code");
            if (qCode == null)
            {
                return ret;
            }

            string code =  qCode.InnerText;

            XmlNode qProperty = xmlDoc.FirstChild.SelectSingleNode("Property");
            if (qProperty == null)
            {
                return ret;
            }

            string property = qProperty.InnerText;

            XmlNode qValue = xmlDoc.FirstChild.SelectSingleNode("Value");
            if (qValue == null)
            {
                return ret;
            }

            string value = qValue.InnerText;

            ret.Add(value);
            ret.Add(property);
            ret.Add(code);

            return ret;    
        }

        /// <summary>
        /// Adds a CQ100Position child for each vector whose status is not 1, whose Property text is
        /// Reference Tower SN and whose Value differs from the fixed hex text. Returns the serial
        /// numbers of those vectors in the order they are visited.
        /// </summary>
        private List<uint> AddObservationNodes(IVCEReportNode node, IReportRenderingContext context)
        {
            List<uint> retList = new List<uint>();

            // get all settings xml info hash-sorted by RC serial number for later
            RawDataContainer container = RawDataContainer.ProvideRawDataContainer(context.Project);

            // Maps each block's serial number to its _tPOI Mast_Tower_SN values read as base 16; a
            // record holding 1F becomes 31.
            Dictionary<uint, List<int>> serialNumberToEpochMasteredTowerSN = new Dictionary<uint, List<int>>();

            foreach (RawDataBlock rdb in container.RawDataBlocks)
            {
                // A block is left out of the map if its helper or query throws, if a value is not
                // hex, or if its serial number is already a key, because the empty catch swallows
                // the exception.
                try
                {
                    ReportHelper rh = ReportHelper.CreateReportHelper(rdb);

                    List<int> epochMastredTowerSN = new List<int>();
                    IEnumerable<string[]> records = rh.QueryAllRawData("_tPOI", new[] { "Mast_Tower_SN" });

                    foreach (string[] record in records)
                    {
                        epochMastredTowerSN.Add(Convert.ToInt32(record[0], 16));
                    }

                    serialNumberToEpochMasteredTowerSN.Add(rdb.SerialNumber, epochMastredTowerSN);
                }
                catch (Exception)
                {
                }
            }

            // per vector
            foreach (RTKVector vector in container.AllRawData.OfType<RTKVector>())
            {
                var hasEpochMasteredTowerSN = LabelsById.ContainsKey(vector.SerialNumber);

                // Vectors with status 1 or without a settings entry produce no node.
                if ((int) vector.Status == 1 || !hasEpochMasteredTowerSN) continue;

                List<string> listSettingsXMLStrings = ParseXmlValues(LabelsById[vector.SerialNumber]);

                if (listSettingsXMLStrings.Count < 2) continue;

                string rollOfCorrectionString = string.Empty;

                // Index 0 holds the Value text and index 1 the Property text. Only both conditions
                // together mark the vector RL2 and record its serial number.
                if (string.Compare(listSettingsXMLStrings[0], "0xA1DA04E8", true) != 0)
                {
                    if (string.Compare(listSettingsXMLStrings[1], "Reference Tower SN", true) == 0)
                    {
                        rollOfCorrectionString = "RL2";
                        retList.Add(vector.SerialNumber);
                    }
                }

                if (string.IsNullOrEmpty(rollOfCorrectionString)) continue;

                var referenceStation = context.Project.Concordance.GetObserversOf(vector.SerialNumber).OfType<ReferenceStation>().FirstOrDefault();

                IVCEReportNode nc = node.CreateChildNode("CQ100Position");

                nc.AddAttribute("foreign-id", vector.SerialNumber);
                nc.AddAttribute("memo", rollOfCorrectionString);
                nc.AddAttribute("owner-insphere-serial-number", listSettingsXMLStrings[0]);
                nc.AddAttribute("user", listSettingsXMLStrings[1]);
                nc.AddAttribute("input-units", listSettingsXMLStrings[2]);

                nc.Add("sd-horizontal", vector.HorizontalStandardDeviation);
                nc.Add("sd-elevation", vector.VerticalStandardDeviation);
                nc.Add("pdop", vector.PDOP);
                nc.Add("observations", vector.NumberOfGPSObservations);
                nc.Add("satellites", vector.NumberOfSatellites);

                //  get the SETTINGS epoch count for this serial number
                var num = vector.RawDataBlock.SerialNumber;
                // Takes the mast tower list of the vector's own block and counts the entries equal
                // to the Value text read as hex; a value of 0x1F counts every entry equal to 31.
                var epoc = serialNumberToEpochMasteredTowerSN[num];
                var list = epoc.Where(x => x.Equals(Convert.ToInt32(listSettingsXMLStrings[0], 16))).ToArray();

                var epochCount = list.Count();

                nc.Add("epoch", epochCount);

                nc.Add("local-time", string.Format("{0}", vector.TimeStampUTC));
                nc.Add("antenna-height", vector.AntennaInfo.Height);
                nc.Add("baseline-antenna-height", referenceStation.AntennaInfo.Height);

                var SETTINGSpoint = (Point) container.RawDataAccess.FindPoint(vector);

                nc.Add("point-id", SETTINGSpoint.Name);
                nc.Add("feature-code", SETTINGSpoint.FeatureCode);

                // xyz
                ICoordinate gridPos = SETTINGSpoint.GetPosition(CoordType.GridNEE);

                // Easting and northing come from the first two slots of the horizontal component
                // and elevation from the first slot of the vertical component. A missing part
                // omits those elements, while a missing grid position writes zeros for all three.
                if (gridPos != null)
                {
                    if (gridPos.HasHorizontal)
                    {
                        IComponent position = gridPos.GetComponent(CoordComponentType.Horizontal);
                        nc.Add("easting", position[0]);
                        nc.Add("northing", position[1]);
                    }

                    if (gridPos.HasVertical)
                    {
                        IComponent position = gridPos.GetComponent(CoordComponentType.Vertical);
                        nc.Add("elevation", position[0]);
                    }
                }
                else
                {
                    nc.Add("easting", 0.0);
                    nc.Add("northing", 0.0);
                    nc.Add("elevation", 0.0);
                }
            }
            return retList;
        }
    }
}
