/*
 * Reads and writes an XML file of GIS records whose root holds one child element per record, named
 * after its table, and uses a list of table definitions to decide which records and fields are
 * kept. ReadGisDataModelList loads the document with character checks off, maps each child through
 * ReadGisDataModel and drops children that match no definition. WriteGisDataModelList turns
 * records back into elements under a NewDataSet root and saves them over the same path. Table and
 * field names pass through EncodeToXmlValidString and DecodeFromXmlValidString, so names with
 * spaces or colons survive the round trip.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using Brimeto.Solvarix.Storage.Core.Model.Gis;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.DataXmlWorker
{
    public class DataXmlFileWorker
    {
        /// <summary>
        /// One path serves both reading and writing, so a write replaces the file that a later read
        /// will load.
        /// </summary>
        private readonly string _dataXmlPath;
        /// <summary>
        /// Searched by table name for every record read, so a null list makes the first record
        /// lookup throw.
        /// </summary>
        private readonly List<GisDefinitionModel> _gisDefinitionModelList;

        #region Diagnostics
        private const string DiagnosticsTag = "DataXmlFileWorker";
        private readonly IDiagnostics.IDiagnostics _diagnostics;
        #endregion

        public DataXmlFileWorker(IDiagnostics.IDiagnostics diagnostics, string dataXmlPath, List<GisDefinitionModel> gisDefinitionModelList)
        {
            _diagnostics = diagnostics;
            _dataXmlPath = dataXmlPath;
            _gisDefinitionModelList = gisDefinitionModelList;
        }

        /// <summary>
        /// Returns null, not an empty list, when the path is empty, the file is missing or the
        /// document has no root, whereas a root with no children gives an empty list.
        /// </summary>
        public List<GisRecordModel> ReadGisDataModelList()
        {
            if (string.IsNullOrEmpty(_dataXmlPath) || !File.Exists(_dataXmlPath))
            {
                return null;
            }
            
            var xDocument = ReadXDocumentWithInvalidCharacters(_dataXmlPath);
            var rootElement = xDocument.Root;
            if (rootElement == null)
            {
                return null;
            }

            var gisDataModelList = new List<GisRecordModel>();

            foreach (var element in rootElement.Elements())
            {
                var gisDataModel = ReadGisDataModel(element);
                if (gisDataModel != null)
                {
                    gisDataModelList.Add(gisDataModel);
                }
            }

            return gisDataModelList;
        }

        /// <summary>
        /// With CheckCharacters off, text holding characters outside the XML character range loads
        /// instead of throwing, which is why ReadGisDataModel trims trailing '\0' from values.
        /// </summary>
        private XDocument ReadXDocumentWithInvalidCharacters(string filename)
        {
            XDocument xDocument = null;

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CheckCharacters = false;

            using (var reader = XmlReader.Create(filename, settings))
            {
                reader.MoveToContent();
                xDocument = XDocument.Load(reader);
            }

            return xDocument;
        }

        public void WriteGisDataModelList(List<GisRecordModel> gisModelDataList)
        {
            // The finished entry is logged only after Save returns, so a failure while saving
            // leaves only the running entry.
            _diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> { { "FileType", "_DATA.xml" }, { "Action", "writing file" }, { "Status", "running" } });

            var xDocument = new XDocument();
            xDocument.Declaration = new XDeclaration("1.0","", "yes");
            xDocument.Declaration.Encoding = null;

            var xRootElement = new XElement("NewDataSet");

            var xGisElementList = new List<XElement>();
            foreach (var gisData in gisModelDataList)
            {
                var xGisDataElement = WriteGisDataModel(gisData);
                if (xGisDataElement != null)
                {
                    xGisElementList.Add(xGisDataElement);
                }
            }
            xRootElement.Add(xGisElementList);

            xDocument.Add(xRootElement);
            xDocument.Save(_dataXmlPath);
            _diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> { { "FileType", "_DATA.xml" }, { "Action", "writing file" }, { "Status", "finished" } });
        }

        /// <summary>
        /// Matches the decoded element name against definition names exactly and case-sensitively,
        /// and returns null on no match. Only the fields listed in the definition are read, so
        /// extra child elements are ignored and missing ones still add an entry with a null or
        /// empty value.
        /// </summary>
        private GisRecordModel ReadGisDataModel(XElement element)
        {
            var tableName = DecodeFromXmlValidString(element.Name.LocalName);
            var gisDefinitionModel = _gisDefinitionModelList.FirstOrDefault(gd => string.Equals(gd.Name, tableName));
            if (gisDefinitionModel is null)
            {
                return null;
            }          
            
            // A missing or unparseable id becomes -1, which WriteGisDataModel then leaves out.
            var gisDataModel = new GisRecordModel
            {
                TableName = tableName,
                SolvarixId = GetIntValue(element, "SolvaRix_Id"),
                SolvarixGraphicIdList = GetIntListValue(element, "SolvaRix_Graphics_Id"),
                SolvarixGuid = GetStringValue(element, "SolvaRix_Guid"),
                SolvarixETag = GetStringValue(element, "SolvaRix_ETag"),
                SolvarixDeleted = GetGisStatusModeValue(element, "SolvaRix_Deleted"),
                GisRecordValueList = new List<GisRecordValueModel>()
            };

            // A record without a guid gets a new one on every read, so reading the same file twice
            // gives different guids until the record is written back.
            if (string.IsNullOrEmpty(gisDataModel.SolvarixGuid))
            {
                gisDataModel.SolvarixGuid = Guid.NewGuid().ToString();
            }

            // A definition element of any type not tested below adds no value to the record.
            foreach (var gisDefinitionElement in gisDefinitionModel.DefinitionElementModelList)
            {
                // Encoded the same way WriteGisDataModel encodes field names, while the stored
                // value keeps the plain definition name.
                string elementName = EncodeToXmlValidString(gisDefinitionElement.Name);
                var elementValue = element.Element(elementName)?.Value.TrimEnd('\0');                

                if (gisDefinitionElement is GisDefinitionLongElementModel) 
                { 
                    long? value = null;
                    if (!string.IsNullOrEmpty(elementValue))
                    {
                        // If parsing fails, parsedValue stays 0, so non-numeric text gives 0
                        // rather than null; this parse uses the current culture.
                        long.TryParse(elementValue, out var parsedValue);
                        value = parsedValue;
                    }
                    gisDataModel.GisRecordValueList.Add(new GisRecordValueLongModel { Name = gisDefinitionElement.Name, Value = value }); 
                    continue; 
                }
                if (gisDefinitionElement is GisDefinitionStringElementModel) 
                { 
                    var value = string.Empty;
                    if (!string.IsNullOrEmpty(elementValue))
                    {
                        value = elementValue;
                    }
                    gisDataModel.GisRecordValueList.Add(new GisRecordValueStringModel { Name = gisDefinitionElement.Name, Value = value }); 
                    continue; 
                }
                // Decimal definitions are held as double.
                if (gisDefinitionElement is GisDefinitionDecimalElementModel) 
                {
                    double? value = null;
                    if (!string.IsNullOrEmpty(elementValue))
                    {
                        // Invariant culture with exponents allowed, so "1.5E3" reads as 1500
                        // whatever the machine culture.
                        double.TryParse(elementValue, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out var parsedValue);
                        value = parsedValue;
                    }
                    gisDataModel.GisRecordValueList.Add(new GisRecordValueDoubleModel { Name = gisDefinitionElement.Name, Value = value }); 
                    continue; 
                }
                if (gisDefinitionElement is GisDefinitionBoolElementModel) 
                {
                    bool? value = null;
                    if (!string.IsNullOrEmpty(elementValue))
                    {
                        // bool.TryParse ignores case, so "True" and "true" both read as true, and
                        // any other text gives false.
                        bool.TryParse(elementValue, out var parsedValue);
                        value = parsedValue;
                    }
                    gisDataModel.GisRecordValueList.Add(new GisRecordValueBoolModel { Name = gisDefinitionElement.Name, Value = value }); 
                    continue; 
                }
            }

            return gisDataModel;
        }

        /// <summary>
        /// Builds the element that ReadGisDataModel expects, leaving out ids, graphic lists, guids
        /// and ETags that have no value.
        /// </summary>
        private XElement WriteGisDataModel(GisRecordModel gisDataModel)
        {
            var xGisDataModel = new XElement(EncodeToXmlValidString(gisDataModel.TableName));
            // The -1 that GetIntValue uses for a missing id is left out, so a record read without
            // an id is written back without one.
            if (gisDataModel.SolvarixId >= 0)
            {
                xGisDataModel.Add(GetIntXElement("SolvaRix_Id", gisDataModel.SolvarixId));
            }
            if (gisDataModel.SolvarixGraphicIdList != null && gisDataModel.SolvarixGraphicIdList.Any())
            {
                xGisDataModel.Add(GetIntListXElement("SolvaRix_Graphics_Id", gisDataModel.SolvarixGraphicIdList));
            }
            if (!string.IsNullOrEmpty(gisDataModel.SolvarixGuid))
            {
                xGisDataModel.Add(GetStringXElement("SolvaRix_Guid", gisDataModel.SolvarixGuid));
            }
            if (!string.IsNullOrEmpty(gisDataModel.SolvarixETag))
            {
                xGisDataModel.Add(GetStringXElement("SolvaRix_ETag", gisDataModel.SolvarixETag));
            }

            // The deleted status is written for every record, as its integer value.
            xGisDataModel.Add(GetGisStatusModeXElement("SolvaRix_Deleted", gisDataModel.SolvarixDeleted));

            foreach (var gisDataValue in gisDataModel.GisRecordValueList)
            {
                string elementName = EncodeToXmlValidString(gisDataValue.Name);
                string elementValue = null;
                switch (gisDataValue)
                {
                    // A null long gives an empty string, so the field is left out like any other
                    // empty value.
                    case GisRecordValueLongModel value: elementValue = value.Value.ToString(); break;
                    case GisRecordValueStringModel value: elementValue =value.Value; break;
                    case GisRecordValueDoubleModel value:  elementValue = value.Value!=null ? value.Value.Value.ToString(CultureInfo.InvariantCulture) : string.Empty ; break;
                    // Lowercased to "true" or "false", which bool.TryParse reads back.
                    case GisRecordValueBoolModel value: elementValue = value.Value!=null ? value.Value.ToString().ToLower() : string.Empty; break;
                    default:
                        {
                            _diagnostics.CommonDiagnostics(DiagnosticsTag, string.Format("WriteGisDataModel: not possible to handle {0}", gisDataValue.ToString()), DiagnosticsLevel.normal);
                            break;
                        }
                }

                // Empty values produce no element, so on the next read long, double and bool
                // fields come back null and string fields come back empty.
                if (!string.IsNullOrEmpty(elementValue))
                {
                    if (string.IsNullOrEmpty(elementName))
                    {
                        _diagnostics.CommonDiagnostics("WriteGisDataModel", "elementName is empty!", DiagnosticsLevel.normal);
                        continue;
                    }

                    xGisDataModel.Add(new XElement(elementName, elementValue));
                }
            }

            return xGisDataModel;
        }        

        /// <summary>
        /// Pieces that are not integers are skipped, so "3,x,7" gives [3, 7]. Spaces around a
        /// number are accepted, and a missing element gives an empty list.
        /// </summary>
        private List<int> GetIntListValue(XElement element, string elementName)
        {
            var value = GetStringValue(element, elementName);
            if (string.IsNullOrEmpty(value))
            {
                return new List<int>();
            }

            var strIntList = value.Split(',').ToList();
            var intList = new List<int>();
            foreach (var strInt in strIntList)
            {
                if (int.TryParse(strInt, out var intValue))
                {
                    intList.Add(intValue);
                }
            }
            return intList;
        }
        
        private XElement GetIntListXElement(string elementName, List<int> valueList)
        {
            // [3, 7] becomes "3,7", the form GetIntListValue splits.
            var strValue = string.Join(",", valueList);
            return GetStringXElement(elementName, strValue);
        }

        private string GetStringValue(XElement element, string elementName)
        {
            return element.Element(elementName)?.Value;
        }
                
        private XElement GetStringXElement(string elementName, string value)
        {
            return new XElement(elementName, value);
        }       

        /// <summary>
        /// Returns -1 both when the element is missing and when its text is not an integer.
        /// </summary>
        private int GetIntValue(XElement element, string elementName)
        {
            var value = GetStringValue(element, elementName);            
            if (string.IsNullOrEmpty(value))
            {
                return -1;
            }

            if (int.TryParse(value, out var intValue))
            {
                return intValue;
            }

            return -1;
        }

        private XElement GetIntXElement(string elementName, int value)
        {
            return GetStringXElement(elementName, value.ToString());
        }

        /// <summary>
        /// A missing or unparseable element reaches the cast as -1.
        /// </summary>
        private GisStatusModes GetGisStatusModeValue(XElement element, string elementName)
        {
            var value = GetIntValue(element, elementName);            
            try
            {
                return (GisStatusModes)value;
            }
            catch
            {
            }
            return GisStatusModes.GIS_UNKNOWN;
        }        

        private XElement GetGisStatusModeXElement(string elementName, GisStatusModes value)
        {
            return GetIntXElement(elementName, (int)value);
        }        

        /// <summary>
        /// XmlConvert.EncodeName escapes characters that are not allowed in a name as _xHHHH_, so
        /// "A B" becomes "A_x0020_B", but it leaves colons alone. Replacing each colon with _x003A_
        /// stops a name like "a:b" from being read as a namespace prefix.
        /// </summary>
        public string EncodeToXmlValidString(string name)
        {
            var encodedName = XmlConvert.EncodeName(name);
            if (encodedName == null)
            {
                // EncodeName returns null only for null input, so callers get an empty name
                // instead.
                return string.Empty;
            }

            if (encodedName.Contains(":"))
            {
                encodedName = encodedName.Replace(":", "_x003A_");
            }

            return encodedName;
        }

        /// <summary>
        /// Reverses EncodeToXmlValidString, including the colon escape, because DecodeName
        /// unescapes every _xHHHH_ sequence, turning "a_x003A_b" back into "a:b".
        /// </summary>
        public string DecodeFromXmlValidString(string name)
        {
            return XmlConvert.DecodeName(name);
        }
    }
}
