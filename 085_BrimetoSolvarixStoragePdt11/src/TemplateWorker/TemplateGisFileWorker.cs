/*
 * Reads and writes a template of GIS layer definitions stored as a DataSet in XML. Each DataTable
 * is one layer whose table-level extended properties hold layer settings, and each DataColumn is
 * one field whose extended properties hold its settings as key/value pairs. ReadAllGisModelList
 * loads the file, takes a locale from the DataSet properties, and turns every table into a
 * GisDefinitionModel, choosing each field's model type from the column's data type and from list,
 * tree or relationship markers. WriteAll does the reverse: it builds a new DataSet, puts five
 * SolvaRix_ system columns ahead of each layer's user fields, and writes each field's
 * type-specific properties before saving over the same path. LanguageLocal is the state shared
 * between the two directions, and UpgradeGisTemplate chains one read and one write.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.Storage.Core.Helper;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Gis;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.IDiagnostics.Types;
using Brimeto.Solvarix.StringExtension;
using Brimeto.Solvarix.IFolderProvider;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    /// <summary>
    /// One instance is bound to a single template path for its whole life, and both reading and
    /// writing use that path, so a read followed by a write on the same instance rewrites the file
    /// it came from.
    /// </summary>
    public class TemplateGisFileWorker
    {
        /// <summary>
        /// Opened for reading by ReadAllGisModelList and overwritten by WriteAll; its extension
        /// decides whether WriteAll saves a schema only or XML with an inline schema.
        /// </summary>
        private readonly string _gisFilePath;
        /// <summary>
        /// Quote character wrapped around a list item, dictionary key or dictionary value that
        /// contains StrSeparator when lists are flattened into one property string.
        /// </summary>
        private const char StrDelimiter = '"';
        /// <summary>
        /// Comma that joins list items on write and is handed to SplitLineTextAtChar to split them
        /// again on read; dictionaries use it both between a key and its value and between pairs.
        /// </summary>
        private const char StrSeparator = ',';
        /// <summary>
        /// Tag passed with every message this class sends to the diagnostics sink, so its log lines
        /// can be told apart.
        /// </summary>
        private const string DiagnosticsTag = "TemplateGisFileWorker";
        private readonly Brimeto.Solvarix.IDiagnostics.IDiagnostics _diagnostics;

        /// <summary>
        /// Key of the DataSet-level extended property that stores the locale name, written by
        /// WriteAll and read back by ReadAllGisModelList.
        /// </summary>
        private readonly string KeyDBFlocale = "DBFlocale";

        /// <summary>
        /// Starts as the current UI culture name. A read replaces it with a non-empty locale found
        /// in the file, and WriteAll stores whatever it holds at that moment, so a caller can set
        /// it between the two calls to change the saved locale.
        /// </summary>
        public string LanguageLocal = CultureInfo.CurrentUICulture.Name;
        /// <summary>
        /// Only stores its arguments; the file is not touched until a read or write method runs, so
        /// a path that does not exist yet is accepted here.
        /// </summary>
        public TemplateGisFileWorker(Brimeto.Solvarix.IDiagnostics.IDiagnostics diagnostics, string gisFilePath)
        {
            _gisFilePath = gisFilePath;
            _diagnostics = diagnostics;
        }

        #region Read

        /// <summary>
        /// Builds one layer model per table, in the order the DataSet holds them. A missing file
        /// makes File.OpenRead throw, and nothing is caught here, so read and parse errors reach
        /// the caller.
        /// </summary>
        public List<GisDefinitionModel> ReadAllGisModelList()
        {
            var gisDataSet = new DataSet();

            using (var streamReader = new XmlTextReader(File.OpenRead(_gisFilePath)))
            {
                // ReadXml loads tables, columns and their extended properties from the file; no
                // data rows are used afterwards, only this structure and its properties.
                gisDataSet.ReadXml(streamReader);
            }

            // Read the local string from the file
            if (gisDataSet.ExtendedProperties.ContainsKey(KeyDBFlocale))
            {
                // Looked up only when the key exists, so files saved without a locale skip this
                // block entirely.
                var fileLocaleString = (string)gisDataSet.ExtendedProperties[KeyDBFlocale];
                if (!string.IsNullOrEmpty(fileLocaleString))
                {
                    // Only a non-empty value replaces the locale; otherwise LanguageLocal keeps
                    // what it held before, for example the current UI culture or a value left by
                    // an earlier read on the same instance.
                    this.LanguageLocal = fileLocaleString;
                }
            }

            var gisDefinitionModelList = new List<GisDefinitionModel>();
            // A table without extended properties still yields a model, with null text settings
            // and Changed false, because each helper returns null or false for a missing key.
            foreach (DataTable dataTable in gisDataSet.Tables)
            {
                gisDefinitionModelList.Add(new GisDefinitionModel
                {
                    Name = dataTable.TableName,
                    Label = GetExtendedPropertyString(dataTable, "Label"),
                    ShapeParameters = GetExtendedPropertyString(dataTable, "ShapeParameters"),
                    SymbolLink = GetExtendedPropertyString(dataTable, "SymbolLink"),
                    Origin = GetExtendedPropertyString(dataTable, "Origin"),
                    PageProperties = GetExtendedPropertyString(dataTable, "Page Properties"),
                    FilePath = GetExtendedPropertyString(dataTable, "FilePath"),
                    CharID = GetExtendedPropertyString(dataTable, "CharID"),
                    Changed = GetExtendedPropertyBool(dataTable, "Changed"),
                    DBFHeaderVersion = GetExtendedPropertyString(dataTable, "DBFHeaderVersion"),
                    GeometryType = GetExtendedPropertyString(dataTable, "Type"),
                    Group = GetExtendedPropertyString(dataTable, "Group"),
                    TextLink = GetExtendedPropertyString(dataTable, "TextLink"),
                    ExtendedType = GetExtendedPropertyString(dataTable, "ExtType"),
                    ExternalId = GetExtendedPropertyString(dataTable, "externalId"),
                    ExternalSeriesId = GetExtendedPropertyString(dataTable, "externalSeriesId"),
                    DefinitionElementModelList = ReadGisDefinitionElementModelList(dataTable.Columns),
                });
            }
            return gisDefinitionModelList;
        }

        /// <summary>
        /// Builds one element model per user column. SourceIndex is the position among the kept
        /// columns only: with SolvaRix_Id first and user fields A and B after it, A gets 0 and B gets
        /// 1.
        /// </summary>
        private List<GisDefinitionElementModel> ReadGisDefinitionElementModelList(
            DataColumnCollection dataTableColumns)
        {
            var gisDefinitionElementModelList = new List<GisDefinitionElementModel>();
            foreach (DataColumn dataColumn in dataTableColumns)
            {
                // These five names are the system columns that WriteGisDefinitionElementModelList
                // adds to every table; skipping them keeps them out of the user field list and out
                // of the SourceIndex count. The comparison is ordinal and case-sensitive, so a
                // column named "solvarix_id" would be treated as a user field.
                if (string.Equals(dataColumn.ColumnName, "SolvaRix_Id")
                    || string.Equals(dataColumn.ColumnName, "SolvaRix_Graphics_Id")
                    || string.Equals(dataColumn.ColumnName, "SolvaRix_Deleted")
                    || string.Equals(dataColumn.ColumnName, "SolvaRix_ETag")
                    || string.Equals(dataColumn.ColumnName, "SolvaRix_Guid"))
                {
                    continue;
                }

                GisDefinitionElementModel gisDefinitionElementModel = null;
                // The branch is chosen by the column's .NET type name; a column of any type not
                // listed, such as System.Guid, leaves the model null and is dropped without a log
                // entry.
                switch (dataColumn.DataType.FullName)
                {
                    // Boolean columns always become bool models; no list marker is checked for
                    // them.
                    case "System.Boolean":
                        {
                            gisDefinitionElementModel = ReadGisDefinitionBoolElementModel(dataColumn);
                        }
                        break;
                    // All four integer widths share one reader, which may still return a list or
                    // an extended-list model instead of a plain integer model.
                    case "System.Byte":
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                        {
                            gisDefinitionElementModel = ReadGisDefinitionIntElementModel(dataColumn);
                        }
                        break;
                    // Floating and decimal types share one reader, which returns a list model when
                    // a ListBox value is present.
                    case "System.Decimal":
                    case "System.Double":
                    case "System.Float":
                    case "System.Single":
                        {
                            gisDefinitionElementModel = ReadGisDefinitionDecimalElementModel(dataColumn);
                        }
                        break;
                    // Text columns have the most outcomes: tree, relationship, list, extended list
                    // or plain string, checked in that order inside the reader.
                    case "System.String":
                        {
                            gisDefinitionElementModel = ReadGisDefinitionStringElementModel(dataColumn);
                        }
                        break;
                    case "System.DateTime":
                        {
                            gisDefinitionElementModel = ReadGisDefinitionDateTimeElementModel(dataColumn);
                        }
                        break;
                }
                // Dropped columns use no index, so SourceIndex values stay consecutive even when
                // unsupported columns sit between kept ones.
                if (gisDefinitionElementModel != null)
                {
                    gisDefinitionElementModel.SourceIndex = gisDefinitionElementModelList.Count;
                    gisDefinitionElementModelList.Add(gisDefinitionElementModel);
                }
            }
            return gisDefinitionElementModelList;
        }

        /// <summary>
        /// Fills the properties every field type shares; the typed readers call this first and then
        /// add their own properties. Missing flags fall back to false and AutoIncrementSeed to 0,
        /// while PageNumber and Rank stay null when absent or not a whole number.
        /// </summary>
        private T ReadGisDefinitionElementModel<T>(DataColumn dataColumn) where T : GisDefinitionElementModel, new()
        {
            var gisDefinitionStringElementModel = new T
            {
                // Reading System Elements

                Name = dataColumn.ColumnName,
                SystemType = dataColumn.DataType,
                ReadOnly = GetExtendedPropertyBool(dataColumn, "READONLY") ?? false,
                AutoIncrement = GetExtendedPropertyBool(dataColumn, "AutoIncrement".ToUpper()) ?? false,
                AutoIncrementSeed = GetExtendedPropertyInt(dataColumn, "AutoIncrementSeed".ToUpper()) ?? 0,

                // Reading User input elements

                GisType = GetExtendedPropertyString(dataColumn, "Type"),
                ExtendedType = GetExtendedPropertyString(dataColumn, "ExtType"),
                AdvancedType = GetExtendedPropertyString(dataColumn, "ADVANCED TYPE"),
                DoNotDisplay = GetExtendedPropertyBool(dataColumn, "Dont Display") ?? false,
                Hidden = GetExtendedPropertyBool(dataColumn, "HIDDEN") ?? false,
                PageNumber = GetExtendedPropertyInt(dataColumn, "PAGE NO"),
                Rank = GetExtendedPropertyInt(dataColumn, "RANK"),
                Compulsory = GetExtendedPropertyBool(dataColumn, "COMPULSORY") ?? false,
                CollectionMethod = GetExtendedPropertyString(dataColumn, "COLLECTION METHOD"),
                LabelName = GetExtendedPropertyString(dataColumn, "LabelKey"),
                FieldAttributes = GetExtendedPropertyString(dataColumn, "fieldattribs"),
                DefaultToPrevious = GetExtendedPropertyDefaultToPrevious(dataColumn, "DEFAULT TO"),
            };

            return gisDefinitionStringElementModel;
        }

        /// <summary>
        /// For a stored DEFAULT TO of "PREVIOUS", DefaultToPrevious becomes true while DefaultTo
        /// becomes false, because the lenient bool parser treats text ending in neither TRUE nor
        /// FALSE as false. A value of "BLANK" gives a null DefaultTo.
        /// </summary>
        private GisDefinitionBoolElementModel ReadGisDefinitionBoolElementModel(DataColumn dataColumn)
        {
            var gisDefinitionBoolElementModel = this.ReadGisDefinitionElementModel<GisDefinitionBoolElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionBoolElementModel.DefaultTo = GetExtendedPropertyBool(dataColumn, "DEFAULT TO");

            return gisDefinitionBoolElementModel;
        }

        /// <summary>
        /// PREVIOUS takes priority over DefaultTo; otherwise DefaultTo is written through the
        /// WriteExtendedProperties overload for its type, which leaves the key out when there is
        /// nothing to store.
        /// </summary>
        private void WriteGisDefinitionBoolElementModel(DataColumn dataColumn, GisDefinitionBoolElementModel gisDefinitionBoolElementModel)
        {
            if (gisDefinitionBoolElementModel.DefaultToPrevious)
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", "PREVIOUS");
            }
            else
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", gisDefinitionBoolElementModel.DefaultTo);
            }
        }

        /// <summary>
        /// A key that is present with an empty value counts as absent, so an empty ListBox or
        /// ExtListBox does not turn a plain field into a list field.
        /// </summary>
        private bool ExtendedPropertiesContainsKeyAndHasValue(DataColumn dataColumn, string key)
        {
            if (!dataColumn.ExtendedProperties.ContainsKey(key))
            {
                return false;
            }

            return !string.IsNullOrEmpty(GetExtendedPropertyString(dataColumn, key));
        }

        /// <summary>
        /// ListBox is tested before ExtListBox, so a column carrying both becomes a plain list. An
        /// integer column with only ExtListBox becomes a string extended-list model, which WriteAll
        /// later saves with the column's original SystemType.
        /// </summary>
        private GisDefinitionElementModel ReadGisDefinitionIntElementModel(DataColumn dataColumn)
        {
            if (ExtendedPropertiesContainsKeyAndHasValue(dataColumn, "ListBox"))
            {
                return ReadGisDefinitionIntListElementModel(dataColumn);
            }
            if (ExtendedPropertiesContainsKeyAndHasValue(dataColumn, "ExtListBox"))
            {
                return ReadGisDefinitionStringExtListElementModel(dataColumn);
            }

            var gisDefinitionLongElementModel = this.ReadGisDefinitionElementModel<GisDefinitionLongElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionLongElementModel.DefaultTo = GetExtendedPropertyInt(dataColumn, "DEFAULT TO");
            // The key pairing here matches WriteGisDefinitionIntElementModel, so values
            // round-trip: RangeFrom is stored under rangeTo and RangeTo under rangeForm. The
            // decimal and date readers and writers use the same pairing.
            gisDefinitionLongElementModel.RangeFrom = GetExtendedPropertyInt(dataColumn, "rangeTo");
            gisDefinitionLongElementModel.RangeTo = GetExtendedPropertyInt(dataColumn, "rangeForm");

            return gisDefinitionLongElementModel;
        }

        /// <summary>
        /// Integer list fields keep their DefaultTo as an integer while the choices themselves are
        /// read as text items from ListBox.
        /// </summary>
        private GisDefinitionLongListElementModel ReadGisDefinitionIntListElementModel(DataColumn dataColumn)
        {
            var gisDefinitionLongListElementModel = this.ReadGisDefinitionElementModel<GisDefinitionLongListElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionLongListElementModel.DefaultTo = GetExtendedPropertyInt(dataColumn, "DEFAULT TO");
            // An empty or missing ListBox gives an empty list rather than null, which the list
            // writer then skips.
            gisDefinitionLongListElementModel.Selection = GetExtendedPropertyListString(dataColumn, "ListBox");
            gisDefinitionLongListElementModel.RadioButtonList = GetExtendedPropertyString(dataColumn, "RADIO BUTTON LIST");
            // SortList is stored only when true, so a missing key here means false.
            gisDefinitionLongListElementModel.SortList = GetExtendedPropertyBool(dataColumn, "SortList") ?? false;
            return gisDefinitionLongListElementModel;
        }

        /// <summary>
        /// When DefaultToPrevious is set, only DEFAULT TO is written and both ranges are left out,
        /// so reading the file back gives null RangeFrom and RangeTo.
        /// </summary>
        private void WriteGisDefinitionIntElementModel(DataColumn dataColumn, GisDefinitionLongElementModel gisDefinitionLongElementModel)
        {
            if (gisDefinitionLongElementModel.DefaultToPrevious)
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", "PREVIOUS");
            }
            else
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", gisDefinitionLongElementModel.DefaultTo);
                WriteExtendedProperties(dataColumn, "rangeTo", gisDefinitionLongElementModel.RangeFrom);
                WriteExtendedProperties(dataColumn, "rangeForm", gisDefinitionLongElementModel.RangeTo);
            }
        }

        /// <summary>
        /// Unlike the plain integer writer, the list properties are written whether or not
        /// DefaultToPrevious is set.
        /// </summary>
        private void WriteGisDefinitionIntListElementModel(DataColumn dataColumn, GisDefinitionLongListElementModel gisDefinitionLongListElementModel)
        {
            if (gisDefinitionLongListElementModel.DefaultToPrevious)
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", "PREVIOUS");
            }
            else
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", gisDefinitionLongListElementModel.DefaultTo);
            }

            // Writing User input elements
            WriteExtendedProperties(dataColumn, "ListBox", gisDefinitionLongListElementModel.Selection);
            WriteExtendedProperties(dataColumn, "RADIO BUTTON LIST", gisDefinitionLongListElementModel.RadioButtonList);
            // The bool overload writes only true values, which the reader's "?? false" turns back
            // into the same result.
            WriteExtendedProperties(dataColumn, "SortList", gisDefinitionLongListElementModel.SortList);
        }

        /// <summary>
        /// Only ListBox is checked for decimal columns; an ExtListBox value on a decimal column is
        /// ignored and the column reads as a plain decimal field.
        /// </summary>
        private GisDefinitionDecimalElementModel ReadGisDefinitionDecimalElementModel(DataColumn dataColumn)
        {
            if (ExtendedPropertiesContainsKeyAndHasValue(dataColumn, "ListBox"))
            {
                return ReadGisDefinitionDecimalListElementModel(dataColumn);
            }

            var gisDefinitionDecimalElementModel = this.ReadGisDefinitionElementModel<GisDefinitionDecimalElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionDecimalElementModel.DefaultTo = GetExtendedPropertyDecimal(dataColumn, "DEFAULT TO");
            // NumberType and DecimalPlaces are parsed as whole numbers; text such as "2.0" gives
            // null.
            gisDefinitionDecimalElementModel.NumberType = GetExtendedPropertyInt(dataColumn, "numberType");
            gisDefinitionDecimalElementModel.RangeFrom = GetExtendedPropertyDecimal(dataColumn, "rangeTo");
            gisDefinitionDecimalElementModel.RangeTo = GetExtendedPropertyDecimal(dataColumn, "rangeForm");
            gisDefinitionDecimalElementModel.Units = GetExtendedPropertyString(dataColumn, "units");
            // The decimal-places setting lives under the key decimalPlacesKey, and the writer uses
            // the same key.
            gisDefinitionDecimalElementModel.DecimalPlaces = GetExtendedPropertyInt(dataColumn, "decimalPlacesKey");
            return gisDefinitionDecimalElementModel;
        }

        /// <summary>
        /// DefaultTo is parsed with GetExtendedPropertyInt, so only whole-number text such as "3"
        /// yields a value and "2.5" yields null.
        /// </summary>
        private GisDefinitionDecimalListElementModel ReadGisDefinitionDecimalListElementModel(DataColumn dataColumn)
        {
            var gisDefinitionDecimalListElementModel = this.ReadGisDefinitionElementModel<GisDefinitionDecimalListElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionDecimalListElementModel.DefaultTo = GetExtendedPropertyInt(dataColumn, "DEFAULT TO");
            gisDefinitionDecimalListElementModel.Selection = GetExtendedPropertyListString(dataColumn, "ListBox");
            gisDefinitionDecimalListElementModel.RadioButtonList = GetExtendedPropertyString(dataColumn, "RADIO BUTTON LIST");
            gisDefinitionDecimalListElementModel.SortList = GetExtendedPropertyBool(dataColumn, "SortList") ?? false;

            return gisDefinitionDecimalListElementModel;
        }

        /// <summary>
        /// Mirrors the integer writer: with DefaultToPrevious set, numberType, the ranges, units
        /// and decimalPlacesKey are all left out of the saved column.
        /// </summary>
        private void WriteGisDefinitionDecimalElementModel(DataColumn dataColumn, GisDefinitionDecimalElementModel gisDefinitionDecimalElementModel)
        {
            if (gisDefinitionDecimalElementModel.DefaultToPrevious)
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", "PREVIOUS");
            }
            else
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", gisDefinitionDecimalElementModel.DefaultTo);
                WriteExtendedProperties(dataColumn, "numberType", gisDefinitionDecimalElementModel.NumberType);
                WriteExtendedProperties(dataColumn, "rangeTo", gisDefinitionDecimalElementModel.RangeFrom);
                WriteExtendedProperties(dataColumn, "rangeForm", gisDefinitionDecimalElementModel.RangeTo);
                WriteExtendedProperties(dataColumn, "units", gisDefinitionDecimalElementModel.Units);
                WriteExtendedProperties(dataColumn, "decimalPlacesKey", gisDefinitionDecimalElementModel.DecimalPlaces);
            }
        }

        /// <summary>
        /// Writes the list properties in both branches, matching the integer list writer.
        /// </summary>
        private void WriteGisDefinitionDecimalListElementModel(
            DataColumn dataColumn,
            GisDefinitionDecimalListElementModel gisDefinitionDecimalListElementModel)
        {
            if (gisDefinitionDecimalListElementModel.DefaultToPrevious)
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", "PREVIOUS");
            }
            else
            {
                // Writing User input elements
                WriteExtendedProperties(dataColumn, "DEFAULT TO", gisDefinitionDecimalListElementModel.DefaultTo);
            }
            WriteExtendedProperties(dataColumn, "ListBox", gisDefinitionDecimalListElementModel.Selection);
            WriteExtendedProperties(dataColumn, "RADIO BUTTON LIST", gisDefinitionDecimalListElementModel.RadioButtonList);
            WriteExtendedProperties(dataColumn, "SortList", gisDefinitionDecimalListElementModel.SortList);
        }

        /// <summary>
        /// The order of checks decides the model: a Type of "tree" (any letter case) wins over
        /// everything, then "relationship", then ListBox or RADIO BUTTON LIST, then ExtListBox, and
        /// only then a plain string. A column with Type "Tree" and an ExtListBox value therefore
        /// becomes a string list, not an extended list.
        /// </summary>
        private GisDefinitionStringElementModel ReadGisDefinitionStringElementModel(DataColumn dataColumn)
        {
            var elementType = GetExtendedPropertyString(dataColumn, "Type");
            if (!string.IsNullOrEmpty(elementType) && elementType.Equals("tree", StringComparison.InvariantCultureIgnoreCase))
            {
                return ReadGisDefinitionStringListElementModel(dataColumn);
            }

            if (!string.IsNullOrEmpty(elementType) && elementType.Equals("relationship", StringComparison.InvariantCultureIgnoreCase))
            {
                return ReadGisDefinitionRelationshipElementModel(dataColumn);
            }

            // A radio-button list alone is enough to make a string list, even with no ListBox
            // entries; only the string reader checks RADIO BUTTON LIST here.
            if (ExtendedPropertiesContainsKeyAndHasValue(dataColumn, "ListBox")
                || ExtendedPropertiesContainsKeyAndHasValue(dataColumn, "RADIO BUTTON LIST"))
            {
                return ReadGisDefinitionStringListElementModel(dataColumn);
            }

            if (ExtendedPropertiesContainsKeyAndHasValue(dataColumn, "ExtListBox"))
            {
                return ReadGisDefinitionStringExtListElementModel(dataColumn);
            }

            var gisDefinitionStringElementModel = this.ReadGisDefinitionElementModel<GisDefinitionStringElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionStringElementModel.DefaultTo = GetExtendedPropertyString(dataColumn, "DEFAULT TO");
            // MaxLength stays null when the key is missing or not a whole number.
            gisDefinitionStringElementModel.MaxLength = GetExtendedPropertyInt(dataColumn, "maxLength");
            gisDefinitionStringElementModel.AllowMultipleImages =
                GetExtendedPropertyBool(dataColumn, "allowMultiImageselect") ?? false;

            return gisDefinitionStringElementModel;
        }

        /// <summary>
        /// A null DefaultTo is skipped by the string overload, so a field read with DEFAULT TO
        /// "BLANK" is saved without any DEFAULT TO key. An empty string is still written.
        /// </summary>
        private void WriteGisDefinitionStringElementModel(DataColumn dataColumn, GisDefinitionStringElementModel gisDefinitionStringElementModel)
        {
            // Writing User input elements
            WriteExtendedProperties(dataColumn, "DEFAULT TO", gisDefinitionStringElementModel.DefaultToPrevious ? "PREVIOUS" : gisDefinitionStringElementModel.DefaultTo);
            WriteExtendedProperties(dataColumn, "maxLength", gisDefinitionStringElementModel.MaxLength);
            WriteExtendedProperties(dataColumn, "allowMultiImageselect", gisDefinitionStringElementModel.AllowMultipleImages);
        }

        private void WriteGisDefinitionRelationshipElementModel(DataColumn dataColumn,
            GisDefinitionRelationshipElementModel gisDefinitionRelationshipElement)
        {
            // Relationship fields reuse the plain string writer for DEFAULT TO, maxLength and
            // allowMultiImageselect before adding their own keys.
            WriteGisDefinitionStringElementModel(dataColumn, gisDefinitionRelationshipElement);
            // Both lists are joined with ';' to match the split on read. An empty list is written
            // as an empty string, which reads back as a list holding one empty item.
            WriteExtendedProperties(dataColumn, "RelationTo", string.Join(";", gisDefinitionRelationshipElement.RelationsTo));
            // RelationFinder converts the relation type to text here and parses it back on read;
            // its mapping is not part of this class.
            WriteExtendedProperties(dataColumn, "RelationType", RelationFinder.GetRelationString(gisDefinitionRelationshipElement.RelationType));
            WriteExtendedProperties(dataColumn, "RelationIndexName", gisDefinitionRelationshipElement.RelationIndexName);
            WriteExtendedProperties(dataColumn, "RelationDisplayColumns", string.Join(";", gisDefinitionRelationshipElement.RelationDisplayColumns));
            // IsQuery is stored only when true, matching the reader's default of false.
            WriteExtendedProperties(dataColumn, "RelationIsQuery", gisDefinitionRelationshipElement.IsQuery);
        }

        /// <summary>
        /// DefaultTo stays text for date fields, so values such as "PREVIOUS" or a date string are
        /// kept as they were stored.
        /// </summary>
        private GisDefinitionDateTimeElementModel ReadGisDefinitionDateTimeElementModel(DataColumn dataColumn)
        {
            var gisDefinitionDateTimeElementModel = this.ReadGisDefinitionElementModel<GisDefinitionDateTimeElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionDateTimeElementModel.DefaultTo = GetExtendedPropertyString(dataColumn, "DEFAULT TO");
            gisDefinitionDateTimeElementModel.DateTimeFormat = GetExtendedPropertyString(dataColumn, "DATE TIME FORMAT");
            // UseCurrentDate keeps null when the key is missing, so the writer can tell "not set"
            // from false.
            gisDefinitionDateTimeElementModel.UseCurrentDate = GetExtendedPropertyBool(dataColumn, "datetimeUseCurrent");
            // Ranges are parsed with DateTime.TryParse, which uses the current culture; text that
            // does not parse gives null.
            gisDefinitionDateTimeElementModel.RangeFrom = GetExtendedPropertyDateTime(dataColumn, "rangeTo");
            gisDefinitionDateTimeElementModel.RangeTo = GetExtendedPropertyDateTime(dataColumn, "rangeForm");
            return gisDefinitionDateTimeElementModel;
        }
        /// <summary>
        /// Unlike the other writers, no PREVIOUS check is made here: DEFAULT TO is written straight
        /// from DefaultTo, which already holds the text read from the file.
        /// </summary>
        private void WriteGisDefinitionDateTimeElementModel(DataColumn dataColumn, GisDefinitionDateTimeElementModel gisDefinitionDateTimeElementModel)
        {
            // Writing User input elements
            WriteExtendedProperties(dataColumn, "DEFAULT TO", gisDefinitionDateTimeElementModel.DefaultTo);
            WriteExtendedProperties(dataColumn, "DATE TIME FORMAT", gisDefinitionDateTimeElementModel.DateTimeFormat);
            WriteExtendedProperties(dataColumn, "datetimeUseCurrent", gisDefinitionDateTimeElementModel.UseCurrentDate);
            WriteExtendedProperties(dataColumn, "rangeTo", gisDefinitionDateTimeElementModel.RangeFrom);
            WriteExtendedProperties(dataColumn, "rangeForm", gisDefinitionDateTimeElementModel.RangeTo);
        }

        /// <summary>
        /// Shared by tree fields and by ListBox or radio-button fields; all of them come back as
        /// this one model type.
        /// </summary>
        private GisDefinitionStringListElementModel ReadGisDefinitionStringListElementModel(DataColumn dataColumn)
        {
            var gisDefinitionStringListElementModel = this.ReadGisDefinitionElementModel<GisDefinitionStringListElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionStringListElementModel.DefaultTo = GetExtendedPropertyString(dataColumn, "DEFAULT TO");
            gisDefinitionStringListElementModel.Selection = GetExtendedPropertyListString(dataColumn, "ListBox");
            gisDefinitionStringListElementModel.RadioButtonList = GetExtendedPropertyString(dataColumn, "RADIO BUTTON LIST");
            gisDefinitionStringListElementModel.SortList = GetExtendedPropertyBool(dataColumn, "SortList") ?? false;

            return gisDefinitionStringListElementModel;
        }

        /// <summary>
        /// Reads DefaultTo and MaxLength like a plain string field, then the relation settings,
        /// each split on ';'.
        /// </summary>
        private GisDefinitionRelationshipElementModel ReadGisDefinitionRelationshipElementModel(DataColumn dataColumn)
        {
            var gisDefinitionRelationshipElementModel = this.ReadGisDefinitionElementModel<GisDefinitionRelationshipElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionRelationshipElementModel.DefaultTo = GetExtendedPropertyString(dataColumn, "DEFAULT TO");
            gisDefinitionRelationshipElementModel.MaxLength = GetExtendedPropertyInt(dataColumn, "maxLength");
            var relationsTo = GetExtendedPropertyString(dataColumn, "RelationTo");
            // Unlike RelationDisplayColumns below, empty pieces are kept, so "a;;b" gives three
            // entries, one of them empty.
            gisDefinitionRelationshipElementModel.RelationsTo = relationsTo != null ? relationsTo.Split(';').ToList() : new List<string>();
            gisDefinitionRelationshipElementModel.RelationType = RelationFinder.GetRelationshipType(GetExtendedPropertyString(dataColumn, "RelationType"));
            gisDefinitionRelationshipElementModel.RelationIndexName = GetExtendedPropertyString(dataColumn, "RelationIndexName");
            var columns = GetExtendedPropertyString(dataColumn, "RelationDisplayColumns");
            // Empty pieces are removed, so "a;;b" gives just a and b, and an empty value gives an
            // empty list.
            gisDefinitionRelationshipElementModel.RelationDisplayColumns = columns != null ? columns.Split(';').Where(r => !String.IsNullOrEmpty(r)).ToList() : new List<string>();
            gisDefinitionRelationshipElementModel.IsQuery = GetExtendedPropertyBool(dataColumn, "RelationIsQuery") ?? false;

            return gisDefinitionRelationshipElementModel;
        }

        /// <summary>
        /// DEFAULT TO is written first for every string list; tree fields stop there because their
        /// structure is described by the Type key that the base writer has already stored.
        /// </summary>
        private void WriteGisDefinitionStringListElementModel(DataColumn dataColumn,
            GisDefinitionStringListElementModel gisDefinitionStringListElementModel)
        {
            // Writing User input elements
            WriteExtendedProperties(dataColumn, "DEFAULT TO",
                gisDefinitionStringListElementModel.DefaultToPrevious
                    ? "PREVIOUS"
                    : gisDefinitionStringListElementModel.DefaultTo);

            var elementType = gisDefinitionStringListElementModel.GisType;
            // Same case-insensitive "tree" test as the reader, so a tree field saved here reads
            // back as a string list again.
            if (!string.IsNullOrEmpty(elementType) && elementType.Equals("tree", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            WriteExtendedProperties(dataColumn, "ListBox", gisDefinitionStringListElementModel.Selection);
            WriteExtendedProperties(dataColumn, "RADIO BUTTON LIST", gisDefinitionStringListElementModel.RadioButtonList);
            WriteExtendedProperties(dataColumn, "SortList", gisDefinitionStringListElementModel.SortList);
        }

        /// <summary>
        /// Extended lists hold value/description pairs rather than a flat list of choices.
        /// </summary>
        private GisDefinitionStringExtListElementModel ReadGisDefinitionStringExtListElementModel(DataColumn dataColumn)
        {
            var gisDefinitionStringExtListElementModel = this.ReadGisDefinitionElementModel<GisDefinitionStringExtListElementModel>(dataColumn);

            // Reading User input elements
            gisDefinitionStringExtListElementModel.DefaultTo = GetExtendedPropertyString(dataColumn, "DEFAULT TO");
            gisDefinitionStringExtListElementModel.Selection = GetExtendedPropertyDictionaryString(dataColumn, "ExtListBox");
            gisDefinitionStringExtListElementModel.LimitToList = GetExtendedPropertyBool(dataColumn, "LIMITTOLIST") ?? false;
            // ShowValueAndDescription is read from its own key when that key exists, otherwise
            // from DisplayValueType. Only DisplayValueType is written, so one read and write cycle
            // replaces the first key with the second.
            if (dataColumn.ExtendedProperties.Contains("ShowValueAndDescription"))
            {
                var val = GetExtendedPropertyBool(dataColumn, "ShowValueAndDescription") ?? false;
                // Convert.ToInt32 maps false to 0 and true to 1, and those two numbers are cast
                // straight to ListExtDisplayValueType.
                gisDefinitionStringExtListElementModel.ShowValueAndDescription = (ListExtDisplayValueType)Convert.ToInt32(val);
            }
            else
            {
                gisDefinitionStringExtListElementModel.ShowValueAndDescription =
                    ListDisplayTypeFinder.GetListExtDisplayType(GetExtendedPropertyString(dataColumn,
                        "DisplayValueType"));
            }

            // The reader stores the SortList key in the model's Sort property, and the writer
            // saves it back under SortList.
            gisDefinitionStringExtListElementModel.Sort = GetExtendedPropertyBool(dataColumn, "SortList") ?? false;
            gisDefinitionStringExtListElementModel.AllowMultiSelect =
                GetExtendedPropertyBool(dataColumn, "allowMultiselect") ?? false;

            return gisDefinitionStringExtListElementModel;
        }

        /// <summary>
        /// DisplayValueType is always handed to the string overload; it is left out only if the
        /// conversion returns null.
        /// </summary>
        private void WriteGisDefinitionStringExtListElementModel(DataColumn dataColumn,
            GisDefinitionStringExtListElementModel gisDefinitionStringListElementModel)
        {
            // Writing User input elements
            WriteExtendedProperties(dataColumn, "DEFAULT TO",
                gisDefinitionStringListElementModel.DefaultToPrevious
                    ? "PREVIOUS"
                    : gisDefinitionStringListElementModel.DefaultTo);
            WriteExtendedProperties(dataColumn, "ExtListBox", gisDefinitionStringListElementModel.Selection);
            WriteExtendedProperties(dataColumn, "LIMITTOLIST", gisDefinitionStringListElementModel.LimitToList);
            WriteExtendedProperties(dataColumn, "DisplayValueType",
                ListDisplayTypeFinder.GetListExtDisplayString(gisDefinitionStringListElementModel
                    .ShowValueAndDescription));
            WriteExtendedProperties(dataColumn, "SortList", gisDefinitionStringListElementModel.Sort);
            WriteExtendedProperties(dataColumn, "allowMultiselect", gisDefinitionStringListElementModel.AllowMultiSelect);
        }

        /// <summary>
        /// Missing, empty and non-integer text all give null; int.TryParse uses the current
        /// culture, so "12" gives 12 while "12.5" or "abc" give null.
        /// </summary>
        private int? GetExtendedPropertyInt(DataColumn dataColumn, string propertyName)
        {
            var extendedPropertyString = GetExtendedPropertyString(dataColumn, propertyName);

            if (!int.TryParse(extendedPropertyString, out var returnValue))
            {
                return null;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns a double despite the name; the ConvertToDouble extension does the parsing, and a
        /// false result from it gives null.
        /// </summary>
        private double? GetExtendedPropertyDecimal(DataColumn dataColumn, string propertyName)
        {
            string extendedPropertyString = GetExtendedPropertyString(dataColumn, propertyName);

            if (string.IsNullOrEmpty(extendedPropertyString))
            {
                return null;
            }

            if (!extendedPropertyString.ConvertToDouble(out var returnValue))
            {
                return null;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns null both for a missing key and for a key whose value is null; any other value
        /// is turned into text with ToString.
        /// </summary>
        private string GetExtendedPropertyString(DataTable dataTable, string propertyName)
        {
            if (!dataTable.ExtendedProperties.ContainsKey(propertyName))
            {
                return null;
            }

            return dataTable.ExtendedProperties[propertyName]?.ToString();
        }

        /// <summary>
        /// Column values are read as text with ToString, and every typed reader builds on this
        /// method.
        /// </summary>
        private string GetExtendedPropertyString(DataColumn dataColumn, string propertyName)
        {
            if (!dataColumn.ExtendedProperties.ContainsKey(propertyName))
            {
                return null;
            }

            var val = dataColumn.ExtendedProperties[propertyName]?.ToString();

            // Exact, case-sensitive match: "BLANK" under DEFAULT TO turns into null, so no typed
            // reader ever sees it as a default, while "blank" passes through unchanged.
            if (string.Equals(propertyName, "DEFAULT TO") && string.Equals(val, "BLANK"))
            {
                return null;
            }
            return val;
        }

        /// <summary>
        /// Missing or unparseable text gives null rather than a default date.
        /// </summary>
        private DateTime? GetExtendedPropertyDateTime(DataColumn dataColumn, string propertyName)
        {
            var extendedPropertyString = GetExtendedPropertyString(dataColumn, propertyName);

            if (extendedPropertyString == null) { return null; }
            if (DateTime.TryParse(extendedPropertyString, out var returnValue))
            {
                return returnValue;
            }

            return null;
        }

        /// <summary>
        /// Only the DEFAULT TO key can produce true; with any other property name this always
        /// returns false.
        /// </summary>
        private bool GetExtendedPropertyDefaultToPrevious(DataColumn dataColumn, string propertyName)
        {
            var extendedPropertyString = GetExtendedPropertyString(dataColumn, propertyName);

            if (string.IsNullOrEmpty(extendedPropertyString))
            {
                return false;
            }

            if (string.Equals(propertyName, "DEFAULT TO") && string.Equals(extendedPropertyString, "PREVIOUS"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Table flags are plain bools: missing, empty or unparseable text all give false.
        /// </summary>
        private bool GetExtendedPropertyBool(DataTable dataTable, string propertyName)
        {
            string extendedPropertyString = GetExtendedPropertyString(dataTable, propertyName);

            if (string.IsNullOrEmpty(extendedPropertyString))
            {
                return false;
            }

            if (!bool.TryParse(extendedPropertyString, out var returnValue))
            {
                return false;
            }
            return returnValue;
        }

        /// <summary>
        /// Lenient parser: "true" or "False" parse normally, and other text is judged by its
        /// ending, so "=TRUE" gives true while "yes" or "PREVIOUS" give false, not null. Only a
        /// missing or empty value gives null.
        /// </summary>
        private bool? GetExtendedPropertyBool(DataColumn dataColumn, string propertyName)
        {
            string extendedPropertyString = GetExtendedPropertyString(dataColumn, propertyName);

            if (string.IsNullOrEmpty(extendedPropertyString))
            {
                return null;
            }

            if (!bool.TryParse(extendedPropertyString, out var returnValue))
            {
                // The ending is checked after ToUpper, so letter case does not matter; FALSE is
                // checked first, but no text can end with both.
                if (extendedPropertyString.ToUpper().EndsWith("FALSE"))
                {
                    return false;
                }
                else
                {
                    return extendedPropertyString.ToUpper().EndsWith("TRUE");
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Empty input gives an empty list; otherwise SplitLineTextAtChar splits the text at
        /// StrSeparator into the list passed by ref.
        /// </summary>
        private List<string> GetExtendedPropertyListString(DataColumn dataColumn, string propertyName)
        {
            string extendedPropertyString = GetExtendedPropertyString(dataColumn, propertyName);

            if (string.IsNullOrEmpty(extendedPropertyString))
            {
                return new List<string>();
            }
            var returnValue = new List<string>();

            extendedPropertyString.SplitLineTextAtChar(ref returnValue, StrSeparator);
            return returnValue;
        }

        /// <summary>
        /// The text is a flat list that alternates key and value, as written by the dictionary
        /// overload of WriteExtendedProperties.
        /// </summary>
        private Dictionary<string, string> GetExtendedPropertyDictionaryString(DataColumn dataColumn, string propertyName)
        {
            string extendedPropertyString = GetExtendedPropertyString(dataColumn, propertyName);

            if (string.IsNullOrEmpty(extendedPropertyString))
            {
                return new Dictionary<string, string>();
            }
            var returnValue = new List<string>();

            extendedPropertyString.SplitLineTextAtChar(ref returnValue, StrSeparator);

            // handle incorrect formatting
            if (returnValue.Count % 2 != 0)
            {
                // An odd item count gets an empty value added, so "a,1,b" reads as a mapped to 1
                // and b mapped to "".
                returnValue.Add("");
            }

            // Even positions become keys and the following odd positions their values. A key that
            // appears twice makes ToDictionary throw an ArgumentException, which nothing here
            // catches.
            return returnValue.Where((s, i) => i % 2 == 0)
                .Zip(returnValue.Where((s, i) => i % 2 == 1), (k, v) => new KeyValuePair<string, string>(k, v))
                .ToDictionary(pair => pair.Key, pair => pair.Value);
        }
        #endregion Read

        #region Write

        /// <summary>
        /// Builds a new DataSet from the models alone and overwrites the file, so any property not
        /// held in a model is lost. Two models with the same Name make Tables.Add throw.
        /// </summary>
        public void WriteAll(List<GisDefinitionModel> gisDefinitionModelList)
        {
            var gisDataSet = new DataSet();
            // The locale is stored once at DataSet level; the reader takes it back into
            // LanguageLocal.
            gisDataSet.ExtendedProperties.Add(KeyDBFlocale, LanguageLocal);

            foreach (GisDefinitionModel gisDefinitionModel in gisDefinitionModelList)
            {
                var gisDataTable = new DataTable(gisDefinitionModel.Name);

                // Text layer properties that are null or empty are left out, and read back as
                // null.
                AddExtendedProperty(gisDataTable, "Label", gisDefinitionModel.Label);
                AddExtendedProperty(gisDataTable, "ShapeParameters", gisDefinitionModel.ShapeParameters);
                AddExtendedProperty(gisDataTable, "SymbolLink", gisDefinitionModel.SymbolLink);
                AddExtendedProperty(gisDataTable, "Origin", gisDefinitionModel.Origin);
                AddExtendedProperty(gisDataTable, "Page Properties", gisDefinitionModel.PageProperties);
                AddExtendedProperty(gisDataTable, "FilePath", gisDefinitionModel.FilePath);
                AddExtendedProperty(gisDataTable, "CharID", gisDefinitionModel.CharID);
                // Changed goes through the bool overload and is written even when false.
                AddExtendedProperty(gisDataTable, "Changed", gisDefinitionModel.Changed);
                AddExtendedProperty(gisDataTable, "DBFHeaderVersion", gisDefinitionModel.DBFHeaderVersion);
                AddExtendedProperty(gisDataTable, "Type", gisDefinitionModel.GeometryType);
                AddExtendedProperty(gisDataTable, "Group", gisDefinitionModel.Group);
                AddExtendedProperty(gisDataTable, "TextLink", gisDefinitionModel.TextLink);
                AddExtendedProperty(gisDataTable, "ExtType", gisDefinitionModel.ExtendedType);
                AddExtendedProperty(gisDataTable, "externalId", gisDefinitionModel.ExternalId);
                AddExtendedProperty(gisDataTable, "externalSeriesId", gisDefinitionModel.ExternalSeriesId);

                // Columns are filled before the table joins the DataSet.
                WriteGisDefinitionElementModelList(gisDataTable.Columns, gisDefinitionModel.DefinitionElementModelList);

                gisDataSet.Tables.Add(gisDataTable);
            }
            gisDataSet.AcceptChanges();

            // The extension check ignores letter case. A .xsd path gets the schema only, where the
            // extended properties live; any other path gets XML with the schema written inline.
            if (_gisFilePath.EndsWith(".xsd", StringComparison.InvariantCultureIgnoreCase))
            {
                gisDataSet.WriteXmlSchema(_gisFilePath);
            }
            else
            {
                gisDataSet.WriteXml(_gisFilePath, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// Skips both null and empty text, unlike the column-level string overload, which writes
        /// empty strings.
        /// </summary>
        private void AddExtendedProperty(DataTable dataTable, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                dataTable.ExtendedProperties.Add(name, value);
            }
        }

        /// <summary>
        /// Always adds the flag, so table-level bools appear in the file whether true or false.
        /// </summary>
        private void AddExtendedProperty(DataTable dataTable, string name, bool value)
        {
            dataTable.ExtendedProperties.Add(name, value);
        }

        /// <summary>
        /// The five system columns always come first, followed by one column per user field in list
        /// order. They use the DataColumn's own ReadOnly and AutoIncrement settings, while user
        /// fields carry such flags only as extended properties.
        /// </summary>
        private void WriteGisDefinitionElementModelList(
            DataColumnCollection dataColumns,
            List<GisDefinitionElementModel> definitionElementModelList)
        {
            // SolvaRix_Id is the only integer system column and the only auto-incrementing one,
            // with a seed of 1.
            dataColumns.Add(new DataColumn
            {
                ColumnName = "SolvaRix_Id",
                ReadOnly = true,
                AutoIncrement = true,
                AutoIncrementSeed = 1,
                DataType = typeof(int),
                ExtendedProperties = { { "Dont Display", true } },
            });

            dataColumns.Add(new DataColumn
            {
                ColumnName = "SolvaRix_Graphics_Id",
                ReadOnly = true,
                DataType = typeof(string),
                ExtendedProperties = { { "Dont Display", true } },
            });

            dataColumns.Add(new DataColumn
            {
                ColumnName = "SolvaRix_Guid",
                ReadOnly = true,
                DataType = typeof(string),
                ExtendedProperties = { { "Dont Display", true } },
            });

            dataColumns.Add(new DataColumn
            {
                ColumnName = "SolvaRix_ETag",
                ReadOnly = true,
                DataType = typeof(string),
                ExtendedProperties = { { "Dont Display", true } },
            });

            dataColumns.Add(new DataColumn
            {
                ColumnName = "SolvaRix_Deleted",
                ReadOnly = true,
                DataType = typeof(string),
                ExtendedProperties = { { "Dont Display", true } },
            });

            foreach (var gisDefinitionElementModel in definitionElementModelList)
            {
                // The shared properties are written first and the typed ones after.
                // ExtendedProperties.Add throws on a repeated key, so the base writer and the
                // typed writers must keep using different keys.
                DataColumn dataColumn = WriteGisDefinitionElementModel(gisDefinitionElementModel);
                // The case order matters: the relationship case has to stay above the string case,
                // which would otherwise also match relationship models.
                switch (gisDefinitionElementModel)
                {
                    case GisDefinitionBoolElementModel definitionBool:
                        {
                            WriteGisDefinitionBoolElementModel(dataColumn, definitionBool);
                        }
                        break;
                    case GisDefinitionLongListElementModel definitionLongList:
                        {
                            WriteGisDefinitionIntListElementModel(dataColumn, definitionLongList);
                        }
                        break;

                    case GisDefinitionLongElementModel definitionLong:
                        {
                            WriteGisDefinitionIntElementModel(dataColumn, definitionLong);
                        }
                        break;
                    case GisDefinitionDecimalListElementModel definitionDecimalList:
                        {
                            WriteGisDefinitionDecimalListElementModel(dataColumn, definitionDecimalList);
                        }
                        break;
                    case GisDefinitionDecimalElementModel definitionDecimal:
                        {
                            WriteGisDefinitionDecimalElementModel(dataColumn, definitionDecimal);
                        }
                        break;
                    case GisDefinitionStringListElementModel definitionStringList:
                        {
                            WriteGisDefinitionStringListElementModel(dataColumn, definitionStringList);
                        }
                        break;

                    case GisDefinitionStringExtListElementModel definitionExtList:
                        {
                            WriteGisDefinitionStringExtListElementModel(dataColumn, definitionExtList);
                        }
                        break;
                    case GisDefinitionDateTimeElementModel definitionDateTime:
                        {
                            WriteGisDefinitionDateTimeElementModel(dataColumn, definitionDateTime);
                        }
                        break;
                    case GisDefinitionRelationshipElementModel definitionRelationship:
                        {
                            WriteGisDefinitionRelationshipElementModel(dataColumn, definitionRelationship);
                        }
                        break;
                    case GisDefinitionStringElementModel definitionString:
                        {
                            WriteGisDefinitionStringElementModel(dataColumn, definitionString);
                        }
                        break;
                    default:
                        // An unknown model type is only logged; its column still goes into the
                        // table below with the shared properties alone.
                        _diagnostics.CommonDiagnostics(DiagnosticsTag,
                            $"gisDefinitionElementModel: styleModel is unknown {gisDefinitionElementModel}",
                            DiagnosticsLevel.DebugDetailed);
                        break;
                }

                // Duplicate names are logged and the later field is dropped, so the first field
                // with a given name wins. A user field named like a SolvaRix_ column is dropped the
                // same way.
                if (!dataColumns.Contains(dataColumn.ColumnName))
                {
                    dataColumns.Add(dataColumn);
                }
                else
                {
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, "WriteGisDefinitionElementModel: doubled field: " + dataColumn.ColumnName);
                }
            }
        }

        /// <summary>
        /// Creates the column from the model's name and SystemType and writes the shared
        /// properties; the caller adds the typed ones and decides whether the column joins the
        /// table.
        /// </summary>
        private DataColumn WriteGisDefinitionElementModel(GisDefinitionElementModel gisDefinitionElementModel)
        {
            DataColumn dataColumn = new DataColumn
            {
                // Writing System Elements
                ColumnName = gisDefinitionElementModel.Name,
                DataType = gisDefinitionElementModel.SystemType
            };

            // Writing System Elements
            WriteExtendedProperties(dataColumn, "READONLY", gisDefinitionElementModel.ReadOnly);
            // The key becomes AUTOINCREMENT, matching the reader, so the flag is stored as an
            // extended property and not as the DataColumn's own setting.
            WriteExtendedProperties(dataColumn, "AutoIncrement".ToUpper(), gisDefinitionElementModel.AutoIncrement);
            WriteExtendedProperties(dataColumn, "AutoIncrementSeed".ToUpper(), gisDefinitionElementModel.AutoIncrementSeed);

            // Writing User input elements
            WriteExtendedProperties(dataColumn, "Type", gisDefinitionElementModel.GisType);
            WriteExtendedProperties(dataColumn, "ExtType", gisDefinitionElementModel.ExtendedType);
            WriteExtendedProperties(dataColumn, "ADVANCED TYPE", gisDefinitionElementModel.AdvancedType);
            // Written only when true, since the bool overload skips false; the system columns
            // above set this flag directly.
            WriteExtendedProperties(dataColumn, "Dont Display", gisDefinitionElementModel.DoNotDisplay);
            WriteExtendedProperties(dataColumn, "HIDDEN", gisDefinitionElementModel.Hidden);
            WriteExtendedProperties(dataColumn, "PAGE NO", gisDefinitionElementModel.PageNumber);
            WriteExtendedProperties(dataColumn, "RANK", gisDefinitionElementModel.Rank);
            WriteExtendedProperties(dataColumn, "COMPULSORY", gisDefinitionElementModel.Compulsory);
            WriteExtendedProperties(dataColumn, "COLLECTION METHOD", gisDefinitionElementModel.CollectionMethod);
            WriteExtendedProperties(dataColumn, "LabelKey", gisDefinitionElementModel.LabelName);
            WriteExtendedProperties(dataColumn, "fieldattribs", gisDefinitionElementModel.FieldAttributes);

            return dataColumn;
        }

        /// <summary>
        /// Null is skipped but an empty string is stored, so an empty value read back stays empty
        /// while a null stays missing.
        /// </summary>
        private void WriteExtendedProperties(DataColumn dataColumn, string key, string value)
        {
            if (value != null)
            {
                dataColumn.ExtendedProperties.Add(key, value);
            }
        }

        /// <summary>
        /// False is not stored; every reader of these flags falls back to false, so the result read
        /// back is the same.
        /// </summary>
        private void WriteExtendedProperties(DataColumn dataColumn, string key, bool value)
        {
            if (value)
            {
                dataColumn.ExtendedProperties.Add(key, value);
            }
        }

        /// <summary>
        /// Dates are saved as UTC text in a fixed pattern with a trailing Z. ToUniversalTime treats
        /// a value of unspecified kind as local time before converting, and the reader's
        /// DateTime.TryParse turns the Z text back into local time.
        /// </summary>
        private void WriteExtendedProperties(DataColumn dataColumn, string key, DateTime? value)
        {
            if (value != null)
            {
                WriteExtendedProperties(dataColumn, key, value.Value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
            }
        }

        /// <summary>
        /// Unlike the plain bool overload, a nullable bool that holds false is stored, so
        /// UseCurrentDate keeps the difference between false and not set.
        /// </summary>
        private void WriteExtendedProperties(DataColumn dataColumn, string key, bool? value)
        {
            if (value != null)
            {
                dataColumn.ExtendedProperties.Add(key, value);
            }
        }

        /// <summary>
        /// Stores the boxed number; readers get it back through ToString and parsing.
        /// </summary>
        private void WriteExtendedProperties(DataColumn dataColumn, string key, int? value)
        {
            if (value != null)
            {
                dataColumn.ExtendedProperties.Add(key, value);
            }
        }

        private void WriteExtendedProperties(DataColumn dataColumn, string key, double? value)
        {
            if (value != null)
            {
                dataColumn.ExtendedProperties.Add(key, value);
            }
        }

        private void WriteExtendedProperties(DataColumn dataColumn, string key, long? value)
        {
            if (value != null)
            {
                dataColumn.ExtendedProperties.Add(key, value);
            }
        }

        /// <summary>
        /// The list must not be null, because Any is called on it; an empty list writes nothing.
        /// For the items a and "b,c" the stored text is a,"b,c", with quotes only around the item
        /// that contains the separator.
        /// </summary>
        private void WriteExtendedProperties(DataColumn dataColumn, string key, List<string> value)
        {
            if (!value.Any())
            {
                return;
            }

            // The counter starts at -1 and is incremented before use, so it holds the current
            // item's index and puts a separator between items but not after the last one.
            var count = -1;
            var returnString = string.Empty;

            foreach (var variable in value)
            {
                count++;
                returnString += variable.Contains(StrSeparator)
                    ? StrDelimiter + variable + StrDelimiter
                    : variable;
                if (count < value.Count - 1)
                {
                    returnString += StrSeparator;
                }
            }

            dataColumn.ExtendedProperties.Add(key, returnString);
        }

        /// <summary>
        /// Each pair is written as key, separator, value, with a separator between pairs as well,
        /// which gives the flat alternating list the dictionary reader expects. For a mapped to 1
        /// and b mapped to "x,y" the text is a,1,b,"x,y".
        /// </summary>
        private void WriteExtendedProperties(DataColumn dataColumn, string key, Dictionary<string, string> value)
        {
            if (value == null || !value.Any())
            {
                return;
            }
            
            var returnString = string.Empty;
            var count = -1;
            foreach (var variable in value)
            {
                count++;
                var key1 = variable.Key.Contains(StrSeparator)
                    ? StrDelimiter + variable.Key + StrDelimiter
                    : variable.Key;
                var value1 = variable.Value.Contains(StrSeparator)
                    ? StrDelimiter + variable.Value + StrDelimiter
                    : variable.Value;
                returnString = returnString + key1 + StrSeparator + value1;
                if (count < value.Count - 1)
                {
                    returnString += StrSeparator;
                }
            }

            dataColumn.ExtendedProperties.Add(key, returnString);
        }
        #endregion

        /// <summary>
        /// Rewrites the file in the current write format: legacy ShowValueAndDescription keys
        /// become DisplayValueType, BLANK defaults disappear, columns of unsupported types are
        /// dropped, and the file's locale is kept because the read stores it in LanguageLocal
        /// before the write.
        /// </summary>
        public void UpgradeGisTemplate()
        {
            var currentGisDefinitionModelList = ReadAllGisModelList();
            WriteAll(currentGisDefinitionModelList);
        }
    }
}
