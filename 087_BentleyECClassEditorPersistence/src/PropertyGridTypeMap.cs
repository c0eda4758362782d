/*
 * Supplies the fixed drop-down lists that a property grid offers for a property's type, its
 * max-occurs value and its min-occurs value. The type list is the primitive EC type names plus
 * struct classes gathered from the schemas of the editor workspace held in the connection session.
 * The max and min lists are fixed pairs that allow free text, while the type list allows only
 * listed values.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.UI;
using Bentley.ECSystem.Repository;
using Bentley.EC.Presentation.Content;
using Bentley.ECObjects.Lightweight;

namespace Bentley.EC.ClassEditor.Persistence
    {
    #region Property Type Converter
    internal class PropTypeConvertor : ECSimpleStringListTypeConverter
        {
        public PropTypeConvertor() : base(){}

        /// <summary>
        /// Both overloads return true, so the grid treats the type list as exclusive and accepts
        /// only a name it lists.
        /// </summary>
        public bool GetStandardValuesExclusive()
            {
            return true;
            }

        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Builds the type list in two parts: the primitive type names always come first, then any
        /// struct names found through the connection.
        /// </summary>
        protected override ICollection GetStandardValueMemberArray(IECPropertyValue propVal, ECEnumerablePropertyDescriptor propertyDescriptor)
            {
            ArrayList stringList = new ArrayList();
            stringList.Add(ECObjects.ECObjects.BinaryType.Name);
            stringList.Add(ECObjects.ECObjects.BooleanType.Name);
            stringList.Add(ECObjects.ECObjects.DateTimeType.Name);
            stringList.Add(ECObjects.ECObjects.DoubleType.Name);
            stringList.Add(ECObjects.ECObjects.IntegerType.Name);
            stringList.Add(ECObjects.ECObjects.LongType.Name);
            stringList.Add(ECObjects.ECObjects.PointType.Name);
            stringList.Add(ECObjects.ECObjects.StringType.Name);
            stringList.Add(ECObjects.ECObjects.GeometryType.IGeometry.Name);

            // Reaches the edited class's instance id through a chain of casts, so the instance
            // must be a LightweightInstance whose data is a ContentServiceElement wrapping an
            // IECInstance, or the cast throws.
            string instanceID = ((IECInstance)((ContentServiceElement)((LightweightInstance)propVal.Instance).InstanceData).Element).InstanceId;
            ArrayList enumValueList = null;
            // Without a "connection" entry in the extended data only the nine primitive names are
            // offered.
            if (propVal.Instance.ExtendedData.ContainsKey("connection"))
                {
                enumValueList = FindPropTypes(instanceID, (RepositoryConnection)propVal.Instance.ExtendedData["connection"]);
                stringList.AddRange(enumValueList);
                }
            return stringList;
            }

        /// <summary>
        /// Returns formatted struct class names from every workspace schema and every schema
        /// referenced by the edited class's own schema, leaving out relationship classes and the
        /// edited class itself. Any exception, including one raised by a schema lookup that fails,
        /// is written to the trace and whatever was gathered so far is returned.
        /// </summary>
        private static ArrayList FindPropTypes(string strInstanceID, RepositoryConnection connection)
            {
            // Stores type names as strings
            ArrayList TypeList = new ArrayList();

            try
                {
                // With no workspace stored in the session under this key, the result is an empty
                // list.
                if (connection.Session.Contains("ECClassEditorWorkspaceKey"))
                    {
                    ECClassEditorWorkspace workspace = (ECClassEditorWorkspace)connection.Session["ECClassEditorWorkspaceKey"];
                    string schemaName, className, propertyValue;
                    // Only the schema and class parts of the parsed id are used here.
                    InstanceIdWrapper.ParseInstanceID(strInstanceID, out schemaName, out className, out propertyValue);
                    IECSchema sourceSchema = workspace.GetNormalSchemaByFullName(schemaName, false);

                    // A referenced schema may also be a workspace schema, so the combined list can
                    // hold repeats.
                    ArrayList schemaList = new ArrayList(workspace.Schemas);
                    schemaList.AddRange(sourceSchema.GetReferencedSchemas());

                    // Keyed by full name, so a schema listed twice contributes its structs only
                    // once.
                    Hashtable loadedSchemaList = new Hashtable();
                    foreach (IECSchema schema in schemaList)
                        {
                        if (!loadedSchemaList.Contains(schema.FullName))
                            {
                            loadedSchemaList.Add(schema.FullName, schema);
                            // Found a Schema which has not yet been loaded
                            // Store all its structs in the TypeList
                            foreach (IECClass Struct in schema.GetStructs())
                                {
                                // Should not allow relationship to be a Class def type
                                if (!(Struct is IECRelationshipClass))
                                    {
                                    // A class may not be used as the type of its own property, so
                                    // only the edited class in its own schema is skipped; a class
                                    // with the same name in another schema is still listed.
                                    if ((schema != sourceSchema) || (Struct.Name != className))
                                        {
                                        TypeList.Add(ECSchemaManager.FormatClassName(Struct));
                                        }
                                    }
                                }//End foreach
                            }//End If
                        }// End For each Schema
                    }//End If
                }
            catch (Exception ex)
                {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
                }
            return TypeList;
            }
        }
    #endregion Property Type Converter

    #region MaxOccurs Type Converter
    internal class MaxOccursConverter : ECSimpleStringListTypeConverter
        {
        public MaxOccursConverter() 
            :base()
            {        }

        /// <summary>
        /// Both overloads return false, so the grid lets the user type a value that is not in the
        /// list.
        /// </summary>
        public bool GetStandardValuesExclusive()
            {
            return false;
            }

        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
            return false;
            }

        protected override ICollection GetStandardValueMemberArray(IECPropertyValue propVal, ECEnumerablePropertyDescriptor propertyDescriptor)
            {
            // Offers "1" and the localized unbounded text; other counts can be typed because the
            // list is not exclusive.
            return new ArrayList(new string[] { "1", Strings.Unbounded });
            }
        }
    #endregion MaxOccurs

    #region MinOccurs Type Converter
    internal class MinOccursConverter : ECSimpleStringListTypeConverter
        {
        public MinOccursConverter()
            : base()
            { }

        public bool GetStandardValuesExclusive()
            {
            return false;
            }

        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
            return false;
            }

        protected override ICollection GetStandardValueMemberArray(IECPropertyValue propVal, ECEnumerablePropertyDescriptor propertyDescriptor)
            {
            // Offers "0" and "1"; other counts can be typed because the list is not exclusive.
            return new ArrayList(new string[] { "0", "1" });
            }
        }
    #endregion MinOccurs Type Converter
    }
