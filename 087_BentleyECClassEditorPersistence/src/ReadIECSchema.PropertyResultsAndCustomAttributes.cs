using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

using Bentley.ECObjects;
using Bentley.ECObjects.XmlSerialization;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.ECSchemaFile;

using Bentley.EC.Persistence.Query;
using Bentley.Exceptions;

namespace Bentley.EC.ClassEditor.Persistence
{
    internal partial class ReadIECSchema
    {
        #region Private

        /// <summary>
        /// Fill a property query result
        /// </summary>
        /// <param name="ecClass"></param>
        /// <param name="ecProp"></param>
        /// <param name="schemaFullName"></param>
        /// <param name="isSupplemented"></param>
        /// <returns></returns>
        private static IECInstance FillPropertyQueryResult(IECClass ecClass, IECProperty ecProp, string schemaFullName, bool isSupplemented)
        {
            // A transient property on a non-supplemented query is looked up by name in the base
            // classes only, skipping transient properties there, so the origin reported is the
            // base class that declares a real property of that name; when none does, the class
            // holding the property itself is reported.
            bool isTransientProperty = Bentley.ECObjects.Schema.TransientPropertyAccessor.IsTransient(ecProp);
            bool skipTransientProperty = !isSupplemented && isTransientProperty;
            IECClass ownerClass = null;

            if (skipTransientProperty && ecClass.HasBaseClasses)
            {
                foreach (IECClass baseClass in ecClass.BaseClasses)
                {
                    ownerClass = GetOriginClass(baseClass, ecProp, true, true);
                    if (ownerClass != null)
                        break;
                }
            }
            if (null == ownerClass)
                ownerClass = GetOriginClass(ecClass, ecProp, false, false);

            IECInstance retVal = MetaSchema.Schema["ECPropertyDef"].CreateInstance();

            retVal.Enabler = new SchemaItemEnabler(ecProp.Name, ecProp.DisplayLabel);

            retVal.SetAsString("Name", ecProp.Name);
            retVal.SetAsString("DisplayLabel", ecProp.DisplayLabel);
            retVal.SetAsString("Description", ecProp.Description == null ? "" : ecProp.Description);
            retVal.SetAsString("readOnly", ecProp.IsReadOnly.ToString());
            // ownerClass is null only when no class in the hierarchy holds the property; the
            // dereference here then throws.
            retVal.SetAsString("OriginClass", ECSchemaManager.FormatClassName(ownerClass.Schema.NamespacePrefix, ownerClass.Name));
            retVal.SetAsString("OriginClassName", ECSchemaManager.FormatClassName(ownerClass.Schema.NamespacePrefix, ownerClass.Name));

            // Transient properties never report a base property or an override, even when
            // BaseProperty is set.
            if (!isTransientProperty && null != ecProp.BaseProperty)
            {
                IECClass baseOwnerClass = GetOriginClass(ownerClass, ecProp.BaseProperty, false, false);
                if (null != baseOwnerClass)
                {
                    string baseInstanceId = InstanceIdWrapper.CreateInstanceID(baseOwnerClass.Schema.FullName, baseOwnerClass.Name, ecProp.BaseProperty.Name);
                    retVal["BaseProperty"].StringValue = baseInstanceId;
                    retVal["Overrides"].NativeValue = true;
                }
                else
                    Trace.WriteLine(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Strings.BaseProperty0HasNoOwnerClass, ecProp.BaseProperty.Name));
            }
            else
            {
                retVal["BaseProperty"].SetToNull();
                retVal["Overrides"].NativeValue = false;
            }

            if (ecProp.Type is IECArrayType)
            {
                retVal.SetAsString("TypeName", GetTypeName(ecProp.Type));
                retVal["IsArray"].NativeValue = true;

                IECArrayType arrType = ecProp.Type as IECArrayType;
                uint minValue = arrType.MinOccurs;
                uint maxValue = arrType.MaxOccurs;

                string minOccurs = minValue.ToString();
                // uint.MaxValue stands for no upper bound and is shown as the Unbounded text
                // instead of 4294967295.
                string maxOccurs = maxValue == uint.MaxValue ? Strings.Unbounded : maxValue.ToString();

                retVal["MinOccurs"].StringValue = minOccurs;
                retVal["MaxOccurs"].StringValue = maxOccurs;
            }
            else
            {
                retVal.SetAsString("TypeName", GetTypeName(ecProp.Type));
                retVal["IsArray"].NativeValue = false;
                // A non-array property is always reported with MinOccurs and MaxOccurs of 1.
                retVal["MinOccurs"].StringValue = 1.ToString();
                retVal["MaxOccurs"].StringValue = 1.ToString();
            }

            // A property declared in a schema other than the queried one takes its supplemented
            // flag from the owner schema rather than from the caller, so its id points at the
            // schema that really holds it.
            if (ownerClass.Schema.FullName != schemaFullName)
            {
                retVal.InstanceId = InstanceIdWrapper.CreateInstanceID(ownerClass.Schema.FullName, ownerClass.Name, ecProp.Name, ownerClass.Schema.IsSupplemented);
            }
            else
            {
                retVal.InstanceId = InstanceIdWrapper.CreateInstanceID(ownerClass.Schema.FullName, ownerClass.Name, ecProp.Name, isSupplemented);
            }

            // get priority
            IECInstance attrInstance = ecProp.GetPrimaryCustomAttributes("PropertyPriority");
            if (null != attrInstance)
            {
                // Only a non-null Priority value is copied; otherwise priority keeps its default.
                IECPropertyValue propValue = attrInstance.FindPropertyValue("Priority", false, false, false);
                if (null != propValue && !propValue.IsNull)
                    retVal["priority"].IntValue = propValue.IntValue;
            }

            return retVal;
        }

        /// <summary>
        /// Fill a relationship constraints query result. Relationship constraints is actually not a Bentley.ECObjects.Schema.ECClass, however it's ECStructClass is defined with the meta schema.
        /// </summary>
        /// <param name="relClass"></param>
        /// <param name="classInfo">Potentially "ECRelationshipSourceDef" or "ECRelationshipTargetDef"</param>
        /// <param name="isSupplemented"></param>
        /// <returns></returns>
        private static IECInstance FillRelationshipConstraintQueryResult(IECRelationshipClass relClass, IECClass classInfo, bool isSupplemented)
        {
            IECInstance retVal = null;

            retVal = classInfo.CreateInstance();

            // Any class name other than ECRelationshipSourceDef is treated as the target for the
            // role, cardinality and polymorphic values.
            if (classInfo.Name == "ECRelationshipSourceDef")
            {
                retVal.Enabler = new SchemaItemEnabler(Strings.Source, Strings.Source);

                retVal.SetAsString("RoleLabel", relClass.Source.RoleLabel);
                retVal.SetAsString("Cardinality", relClass.Source.Cardinality.ToString());
                retVal.SetAsString("IsPolymorphic", relClass.Source.IsPolymorphic.ToString());
            }
            else
            {
                retVal.Enabler = new SchemaItemEnabler(Strings.Target, Strings.Target);
                retVal.SetAsString("RoleLabel", relClass.Target.RoleLabel);
                retVal.SetAsString("Cardinality", relClass.Target.Cardinality.ToString());
                retVal.SetAsString("IsPolymorphic", relClass.Target.IsPolymorphic.ToString());
            }

            // Fill constrains classes and key properties

            int targetClassIndex = 0;
            IECRelationshipConstraintClass[] constraintClasses = null;
            if (classInfo.Name == "ECRelationshipSourceDef")
            {
                constraintClasses = relClass.Source.GetClasses();
            }
            else
            {
                constraintClasses = relClass.Target.GetClasses();
            }

            // Each constraint class fills the next ConstraintClasses[n] slot and its keys fill
            // KeyProperties[0..k]; for a class name that is neither source nor target definition
            // no slots are written.
            foreach (IECRelationshipConstraintClass targetClass in constraintClasses)
            {
                string PropertyName;

                if (classInfo.Name == "ECRelationshipSourceDef")
                {
                    PropertyName = "ConstraintClasses[" + targetClassIndex + "].ClassName";
                    // The constraint class id has an empty property part, so it names the class
                    // itself.
                    retVal[PropertyName].StringValue = InstanceIdWrapper.CreateInstanceID(targetClass.Class.Schema.FullName, targetClass.Class.Name, "", isSupplemented);

                    int keyIndex = 0;
                    // Get key properties
                    foreach (string keyProp in targetClass.GetKeyProperties())
                    {
                        PropertyName = "ConstraintClasses[" + targetClassIndex + "].KeyProperties[" + keyIndex + "]";
                        retVal[PropertyName].StringValue = keyProp;
                        ++keyIndex;
                    }
                    ++targetClassIndex;
                }
                else if (classInfo.Name == "ECRelationshipTargetDef")
                {
                    retVal["ConstraintClasses[" + targetClassIndex + "].ClassName"].StringValue = InstanceIdWrapper.CreateInstanceID(targetClass.Class.Schema.FullName, targetClass.Class.Name, "", isSupplemented);

                    int keyIndex = 0;
                    // Get key properties
                    foreach (string keyProp in targetClass.GetKeyProperties())
                    {
                        retVal["ConstraintClasses[" + targetClassIndex + "].KeyProperties[" + keyIndex + "]"].StringValue = keyProp;
                        ++keyIndex;
                    }
                    ++targetClassIndex;
                }
            }
            // The constraint name (source or target definition) is used as the property part of
            // the id, which is how later custom attribute queries on constraints find them.
            retVal.InstanceId = InstanceIdWrapper.CreateInstanceID(relClass.Schema.FullName, relClass.Name, classInfo.Name, isSupplemented);
            return retVal;
        }

        /// <summary>
        /// process custom attributes.
        /// </summary>
        /// <param name="arrResults"></param>
        /// <param name="container"></param>
        /// <param name="strSchemaName"></param>
        /// <param name="strClassName"></param>
        /// <param name="strPropName"></param>
        /// <param name="strAttributeName"></param>
        /// <param name="showBaseContainerCustomAttributes">If true, include custom attributes in the base container (such as IECClass or IECProperty) when querying for a IECCustomAttributeContainer.</param>
        private static void FillCustomAttributeQueryResult(List<IECInstance> arrResults, IECCustomAttributeContainer container, string strSchemaName, string strClassName, string strPropName, string strAttributeName, bool showBaseContainerCustomAttributes)
        {
            IList<IECInstance> attributes;

            // With base containers included, attributes inherited from base classes or base
            // properties are returned as well as the container's own.
            if (showBaseContainerCustomAttributes)
                attributes = container.GetPrimaryCustomAttributes();
            else
                attributes = container.GetPrimaryCustomAttributeList();
                
            if (attributes == null)
            {
                //  no results
                return;
            }

            // The list is copied to an array first so the loop below does not walk the container's
            // own list.
            IECInstance[] attrArray = new IECInstance[attributes.Count];
            attributes.CopyTo(attrArray, 0);
            
            Dictionary<IECInstance, IECClass> attrDic = null;

            if (showBaseContainerCustomAttributes)
            {
                if (container is IECClass || container is IECProperty)
                {
                    IECClass ecClass = container as IECClass;
                    string ecPropertyName = string.Empty;
                    if (ecClass == null)
                    {
                        IECProperty ecProperty = container as IECProperty;
                        ecClass = ecProperty.ClassDefinition;
                        ecPropertyName = ecProperty.Name;
                    }

                    IECInstance[] attrArray2 = new IECInstance[attributes.Count];
                    attributes.CopyTo(attrArray2, 0);
                    // Maps each attribute to the class where it is a primary attribute, so ids
                    // below name the declaring class rather than the queried one.
                    attrDic = ECClassHelper.GetContainingClassForCustomAttributes(ecClass, ecPropertyName, true, attrArray2);
                }
            }
            foreach (IECInstance instance in attrArray)
            {
                // Attributes without a schema and FileInfo attributes are never returned.
                if (instance.ClassDefinition.Schema != null && "FileInfo" != instance.ClassDefinition.Name)
                {
                    // An empty attribute name means every attribute matches.
                    if (string.IsNullOrEmpty(strAttributeName) || strAttributeName == instance.ClassDefinition.Name)
                    {
                        string instanceId = string.Empty;

                        // custom attributes of the given class being queried ...
                        if (!showBaseContainerCustomAttributes)
                            instanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(strSchemaName, strClassName, strPropName, 
                                                                                           instance.ClassDefinition.Schema.FullName, instance.ClassDefinition.Name);

                        // if we should look at the custom attributes for the class hierarchy ...
                        else if (showBaseContainerCustomAttributes)
                        {
                            // if querying for an IECClass' custom attributes, the instance Id should be based on the queried class and the full name of the class where the CA is a primary CA on
                            if (container is IECClass)
                            {
                                // The lookup throws KeyNotFoundException if the helper did not map
                                // this attribute.
                                IECClass ecClass = attrDic[instance];
                                instanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(ecClass.Schema.FullName, ecClass.Name, "", 
                                                                                               instance.ClassDefinition.Schema.FullName, instance.ClassDefinition.Name);
                            }

                            // if querying for an IECProperty' custom attributes, the instance Id should be based on the queried class and prop and the full name of the class where the CA is a primary CA on
                            else if (container is IECProperty)
                            {
                                IECClass ecClass = attrDic[instance];
                                instanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(ecClass.Schema.FullName, ecClass.Name, strPropName, 
                                                                                               instance.ClassDefinition.Schema.FullName, instance.ClassDefinition.Name);
                            }

                            // Assume the custom attribute is on the queried source
                            else
                                instanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(strSchemaName, strClassName, strPropName, 
                                                                                               instance.ClassDefinition.Schema.FullName, instance.ClassDefinition.Name);
                        }

                        IECInstance result = CreateCopyOfAttribute(instance, instanceId, true);

                        arrResults.Add(result);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a schema from the workspace, either a normal schema or the primary schema of a supplemented entry.
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="isSupplemented"></param>
        /// <returns></returns>
        private static IECSchema GetSchemaFromWorkspace(string schemaName, bool isSupplemented)
        {
            IECSchema retVal = null;

            if (!isSupplemented)
            {
                retVal = Workspace.GetNormalSchemaByFullName(schemaName);
            }
            else
            {
                // A supplemented schema is found through its consolidated entry, and the primary
                // schema of that entry is returned; null when no entry matches.
                ECClassEditorWorkspace.CVEntry cvEntry = Workspace.GetCVEntryfromCVListByPrimarySchemaFullName(schemaName);
                if (null != cvEntry)
                {
                    retVal = cvEntry.PrimarySchemaEntry.ECSchema;
                }
            }
            return retVal;
        }

        #region public static

        /// <summary>
        /// Apparently need an accessible function to do this create copy process.
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="instanceId"></param>
        /// <param name="includeAllProperties">If true, include all the set property value from the IECInstance to be copied.</param>
        /// <returns></returns>
        public static IECInstance CreateCopyOfAttribute(IECInstance attribute, string instanceId, bool includeAllProperties)
        {
            IECInstance retVal = attribute.ClassDefinition.CreateInstance();
            retVal.Enabler = new SchemaItemEnabler(attribute.ClassDefinition.Name, attribute.ClassDefinition.DisplayLabel);

            retVal.InstanceId = instanceId;

            System.Collections.IEnumerator enumerator = attribute.GetEnumerator(includeAllProperties);

            // reset the enumerator to get a fresh one.
            if (includeAllProperties)
            {
                // Reset makes sure enumeration starts before the first value even if the
                // enumerator was handed back already advanced.
                enumerator.Reset();
            }

            while (enumerator.MoveNext())
            {
                try
                {
                    IECPropertyValue p = enumerator.Current as IECPropertyValue;

                    // A value that fails to copy is logged and skipped, so the copy may lack some
                    // properties rather than failing as a whole.
                    ECClassEditorSchemaFactory.SetPropValue(retVal[p.AccessString], p);
                }
                catch(Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    Trace.WriteLine(ex.StackTrace);
                }
            }
            return retVal;
        }
        #endregion

        /// <summary>
        /// Removes the property values of the instance that are not part of the select criteria.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="selectCriteria"></param>
        /// <returns></returns>
        private static IECInstance FilterECInstanceWithSelectCriteria(IECInstance instance, SelectCriteria selectCriteria)
        {
            // With all properties selected the instance is returned untouched; otherwise
            // unselected values are removed from the passed instance itself, not from a copy.
            if (selectCriteria.SelectAllProperties)
                return instance;

            IEnumerator<IECProperty> propEnumerator = instance.ClassDefinition.GetEnumerator(true);
            while (propEnumerator.MoveNext())
            {
                IECProperty ecProp = propEnumerator.Current;
                IECPropertyValue propValue = instance.FindPropertyValue(ecProp.Name, false, false, false);
                if (null == propValue)
                    continue;

                bool isSelected = false;
                // Selection compares property names only, so a same-named property from another
                // class also counts as selected.
                foreach (IECProperty selectedProp in selectCriteria.SelectedProperties)
                {
                    if (selectedProp.Name == ecProp.Name)
                    {
                        isSelected = true;
                        break;
                    }
                }

                if (!isSelected)
                    instance.RemoveValue(propValue);
            }
            return instance;
        }

        /// <summary>
        /// Finds the class in the hierarchy of ecClass that holds the given property.
        /// </summary>
        /// <param name="ecClass"></param>
        /// <param name="ecProperty"></param>
        /// <param name="matchPropertyNameOnly">If true, a property with the same name is a match.</param>
        /// <param name="skipTransientProperty">If true, transient properties are not considered.</param>
        /// <returns></returns>
        public static IECClass GetOriginClass(IECClass ecClass, IECProperty ecProperty, bool matchPropertyNameOnly, bool skipTransientProperty)
        {
            IECClass retVal = null;
            try
            {
                IEnumerator<IECProperty> propEnumerator = ecClass.GetEnumerator(false);
                propEnumerator.Reset();
                while (propEnumerator.MoveNext())
                {
                    IECProperty currentProp = propEnumerator.Current;
                    if (skipTransientProperty && Bentley.ECObjects.Schema.TransientPropertyAccessor.IsTransient(currentProp))
                        continue;

                    // Without name matching, the very same property object must be found; with it,
                    // any property of the same name matches.
                    if (!matchPropertyNameOnly && currentProp == ecProperty)
                        return ecClass;

                    if (matchPropertyNameOnly && currentProp.Name == ecProperty.Name)
                        return ecClass;
                }

                // Base classes are searched depth first in declared order, and the first hit wins.
                if (ecClass.HasBaseClasses)
                {
                    foreach (IECClass baseClass in ecClass.BaseClasses)
                    {
                        retVal = GetOriginClass(baseClass, ecProperty, matchPropertyNameOnly, skipTransientProperty);
                        if (retVal != null)
                            return retVal;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }
            return retVal;
        }

        /// <summary>
        /// Gets the display name of a property type.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static string GetTypeName(IECType type)
        {
            if (type is IECPrimitiveType)
                return type.Name;

            if (type is IECClass)
                return ECSchemaManager.FormatClassName((IECClass)type);

            // Arrays report the type name of their element, so an int array is shown as the int
            // type name.
            if (type is IECArrayType)
                return GetTypeName(((IECArrayType)type).ElementType);

            // Null for any other kind of type.
            return null;
        }

        private static List<IECInstance> ExecuteCustomAttributeQuery(SearchClass searchClass, WhereCriteria whereClause)
        {
            // An empty where clause is rejected before any search is done.
            if (whereClause.Count == 0)
                throw new Exception("Where clause is null");

            List<IECInstance> retVal = new List<IECInstance>();
            if ("CustomAttributeContainerDef" == searchClass.Class.Name || "CustomAttributeBaseContainerDef" == searchClass.Class.Name)
            {
                // search for custom attributes on a container. Here, instaneIds are used to determine what custom attributes to list for the given containers.

                for (int i = 0; i < whereClause.Count; i++)
                {
                    // Terms may only be joined by OR; each term adds its own attributes to the
                    // result.
                    if (i > 0)
                    {
                        LogicalOperator id = whereClause.GetLogicalOperatorBefore(i);
                        if (LogicalOperator.AND == id)
                            throw ThrowingPolicy.Apply(new ArgumentNullException("The AND operator is not supported when querying for CustomAttributeContainerDefs"));
                    }

                    ECInstanceIdExpression expr = whereClause[i] as ECInstanceIdExpression;

                    if (null == expr)
                        throw ThrowingPolicy.Apply(new ProgrammerException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, "Unsupported Where Criterion '{0}' found when executing a 'CustomAttributeContainerDef' or 'CustomAttributeBaseContaienrDef' query.  Only ECInstanceIdExpressions are supported.",
                                                                               whereClause[i].GetType().Name)));

                    bool showBaseCustomAttributes = "CustomAttributeBaseContainerDef" == searchClass.Class.Name;

                    IList<IECInstance> customAttributes = GetCustomAttributesMatchingIdExpression(expr, showBaseCustomAttributes);
                    if (null != customAttributes)
                        retVal.AddRange(customAttributes);
                }
            }
            else if ("CustomAttributeDef" == searchClass.Class.Name)
            {
                // search for classes on a custom attribute. Here, instaneIds are used to determine what classes are currently using a custom attribute.

                retVal = GetClassesOnCustomAttributeValue(whereClause);
            }

            return retVal;
        }

        private static IList<IECInstance> GetCustomAttributesMatchingIdExpression(ECInstanceIdExpression idExpression, bool includeCustomAttributesFromBaseContainers)
        {
            string val = idExpression.RightSideString;

            if (string.IsNullOrEmpty(val))
                return null;

            string schemaFullName = string.Empty; 
            string className = string.Empty;      
            string propertyName = string.Empty;   
            string containerState = string.Empty;
            string customAttributeName = string.Empty;

            // Consolidated ids are resolved against supplemented schemas, all others against the
            // plain schemas.
            bool isConsolidated = InstanceIdWrapper.IsConsolidated(val);
            bool isCustomAttribute = InstanceIdWrapper.IsCustomAttribute(val);

            if (isCustomAttribute)
                InstanceIdWrapper.ParseCustomAttributeInstanceID(val, out schemaFullName, out className, out propertyName, out containerState, out customAttributeName);
            else
                InstanceIdWrapper.ParseInstanceID(val, out schemaFullName, out className, out propertyName);

            IList<IECInstance> customAttributes = null;
            if (isConsolidated)
                customAttributes = GetSupplementedCustomAttributes(schemaFullName, className, propertyName, customAttributeName, includeCustomAttributesFromBaseContainers);
            else
                customAttributes = GetNonSupplementedCustomAttributes(schemaFullName, className, propertyName, customAttributeName, includeCustomAttributesFromBaseContainers);
            return customAttributes;
        }

        /// <summary>
        /// This method will scan all of the schemas in the workspace looking for instances of the custom attribute class that
        /// the query is looking for.
        /// </summary>
        /// <param name="customAttributeSearchClass"></param>
        /// <returns></returns>
        private static IEnumerable<IECInstance> SelectCustomAttributesOfClass(SearchClass customAttributeSearchClass)
        {
            IECClass customAttributeClass = customAttributeSearchClass.Class;
            bool isPolymorphic = customAttributeSearchClass.IsPolymorphic;

            // Create a dictionary to store the instances in since the same IECInstance object can be seen in multiple
            // search paths
            Dictionary<string, IECInstance> foundCustomAttributes = new Dictionary<string, IECInstance>();

            // find all of the custom attributes of the type in the workspace
            foreach (IECSchema schema in Workspace.Schemas)
            {
                string schemaInstanceId = InstanceIdWrapper.CreateInstanceID(schema.FullName, null, null, schema.IsSupplemented);

                // schema custom attributes
                AddCustomAttributeOfClass(schema, schemaInstanceId, customAttributeClass, isPolymorphic, ref foundCustomAttributes);

                // go through each of the classes
                foreach (IECClass ecClass in schema)
                {
                    string classInstanceId = InstanceIdWrapper.CreateInstanceID(schemaInstanceId, ecClass.Name);

                    // class delegate
                    AddCustomAttributeOfClass(ecClass, classInstanceId, customAttributeClass, isPolymorphic, ref foundCustomAttributes);

                    foreach (IECProperty ecProperty in ecClass)
                    {
                        string propertyInstanceId = InstanceIdWrapper.CreateInstanceID(classInstanceId, ecProperty.Name);

                        AddCustomAttributeOfClass(ecProperty, propertyInstanceId, customAttributeClass, isPolymorphic, ref foundCustomAttributes);
                    }
                }
            }

            return foundCustomAttributes.Values;
        }

        private static void AddCustomAttributeOfClass(IECCustomAttributeContainer customAttributeContainer, string containerId, IECClass customAttributeClass, bool isPolymorphic, ref Dictionary<string, IECInstance> foundCustomAttributes)
        {
            // Every match in this container gets the same id, built from the searched class rather
            // than the attribute's real class, so a polymorphic match is keyed under the base
            // class id.
            string customAttributeClassId = InstanceIdWrapper.CreateInstanceID(customAttributeClass.Schema.FullName, customAttributeClass.Name, null, customAttributeClass.Schema.IsSupplemented);

            IList<IECInstance> customAttributes = customAttributeContainer.GetCustomAttributeList();

            // don't return empty sets
            if (null == customAttributes)
                return;

            foreach (IECInstance customAttributeInstance in customAttributes)
            {
                // The first matching attribute ends the scan of this container; later matches on
                // the same container are ignored.
                if (IsOfClass(customAttributeClass, customAttributeInstance.ClassDefinition, isPolymorphic))
                {
                    string customAttributeInstanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(containerId, customAttributeClassId);

                    if (!foundCustomAttributes.ContainsKey(customAttributeInstanceId))
                    {
                        IECInstance resultInstance = CreateCopyOfAttribute(customAttributeInstance, customAttributeInstanceId, true);

                        foundCustomAttributes.Add(customAttributeInstanceId, resultInstance);
                    }

                    // This container is of the polymorphic type we are looking for! There should not be another CA on this container of the correct type
                    // as the CA multiplicity should not allow this to happen
                    return;
                }
            }
        }

        /// <summary>
        /// Tests if classToTest is same as or derived from from the supplied customAttributeClass
        /// </summary>
        /// <param name="customAttributeClass"></param>
        /// <param name="classToTest"></param>
        /// <param name="doPolyMorphicTest"></param>
        /// <returns></returns>
        private static bool IsOfClass(IECClass customAttributeClass, IECClass classToTest, bool doPolyMorphicTest)
        {
            // With a polymorphic search, any attribute class accepted by Is counts; otherwise
            // classes must be equal.
            if (doPolyMorphicTest)
                return classToTest.Is(customAttributeClass);

            return ECClassHelper.AreEqual(customAttributeClass, classToTest);
        }

        /// <summary>
        /// This is the portion of the non-supplemental query for custom attributes
        /// </summary>
        /// <param name="schemaName">The non-supplemented schema name portion of the instancId</param>
        /// <param name="className">The class name portion of the instanceId</param>
        /// <param name="propertyName">The property name portion of the instanceId</param>
        /// <param name="customAttributeName">Custom attribute name, can be blank</param>
        /// <param name="showBaseContainerCustomAttributes"></param>
        private static IList<IECInstance> GetNonSupplementedCustomAttributes(string schemaName, string className, string propertyName, string customAttributeName, bool showBaseContainerCustomAttributes)
        {
            List<IECInstance> queryResult = new List<IECInstance>();
            if (string.IsNullOrEmpty(schemaName))
                throw new ArgumentNullException("schemaName");
            // The schema must exist; a missing name or schema throws, while a missing class or
            // property returns an empty list.
            IECSchema schema = Workspace.GetSchemaFromWholeList(schemaName, true);

            if (null == schema)
                throw new ProgrammerException("Schema is null");

            //Custom Attribute on schema
            if (string.IsNullOrEmpty(className))
            {
                FillCustomAttributeQueryResult(queryResult, schema, schemaName, "", "", customAttributeName, showBaseContainerCustomAttributes);
                return queryResult;
            }

            //Custom Attribute on class
            IECClass ecClass = schema.GetClass(className);
            if (null == ecClass)
                return queryResult;

            if (string.IsNullOrEmpty(propertyName))
            {
                FillCustomAttributeQueryResult(queryResult, ecClass, schemaName, className, "", customAttributeName, showBaseContainerCustomAttributes);
                return queryResult;
            }

            //Custom Attribute on property
            IECProperty ecProp = ecClass[propertyName];
            if (null != ecProp)
            {
                FillCustomAttributeQueryResult(queryResult, ecProp, schemaName, className, propertyName, customAttributeName, showBaseContainerCustomAttributes);
                return queryResult;
            }

            //Custom Attribute on constraints
            IECRelationshipClass ecRelClass = ecClass as IECRelationshipClass;
            if (null != ecRelClass)
            {
                try
                {
                    if (propertyName == "ECRelationshipSourceDef")
                    {
                        FillCustomAttributeQueryResult(queryResult, ecRelClass.Source, schemaName, className, "ECRelationshipSourceDef", customAttributeName, showBaseContainerCustomAttributes);
                        return queryResult;
                    }
                    else if (propertyName == "ECRelationshipTargetDef")
                    {
                        FillCustomAttributeQueryResult(queryResult, ecRelClass.Target, schemaName, className, "ECRelationshipTargetDef", customAttributeName, showBaseContainerCustomAttributes);
                        return queryResult;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    Trace.WriteLine(ex.StackTrace);
                }
            }
            return queryResult;
        }
        #endregion
    }
}
