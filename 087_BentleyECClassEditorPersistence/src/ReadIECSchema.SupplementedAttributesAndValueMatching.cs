/*
 * Answers custom-attribute and class-hierarchy queries for the schema editor over the shared
 * workspace. One path gathers the custom attributes on a schema, class, property or relationship
 * constraint, copies them and rewrites each copy's instance id so that it names the schema and,
 * where asked, the base class the attribute comes from. A second path reads a where clause, finds
 * classes or properties whose attributes carry a property value matching a pattern where * and ?
 * act as wildcards, and returns them as query results. A third lists the derived classes of the
 * classes named by a related criterion, keeping regular or relationship classes to suit the
 * searched meta class, and stopping at a result cap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Repository;
using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Query;
using Bentley.EC.Presentation.SchemaManagement;

namespace Bentley.EC.ClassEditor.Persistence
    {
    internal partial class ReadIECSchema
        {
        /// <summary>
        /// Returns copies of the custom attributes found on the target that schemaName, className
        /// and propertyName select, or only the one named customAttributeName. An empty className
        /// selects the schema and an empty propertyName selects the class. The two constraint names
        /// select the source or target of a relationship class. Each copy's InstanceId is rewritten
        /// to record where the attribute is held. When showBaseContainerCustomAttributes is true,
        /// the copy also records the base class that holds it. The list is empty when no entry
        /// exists for the primary schema.
        /// </summary>
        private static IList<IECInstance> GetSupplementedCustomAttributes(string schemaName, string className, string propertyName, string customAttributeName, bool showBaseContainerCustomAttributes)
            {
            IList<IECInstance> list = new List<IECInstance>();
            IList<IECInstance> outOriginalAttributes = null;

            ECClassEditorWorkspace.CVEntry foundCV = Workspace.GetCVEntryfromCVListByPrimarySchemaFullName(schemaName);
            if (null == foundCV)
                {
                return list;
                }

            List<IECSchema> supplementalSchemaList = new List<IECSchema>();

            foreach (ECClassEditorWorkspace.Entry entry in foundCV.SupplementalSchemasEntries)
                {
                supplementalSchemaList.Add(entry.ECSchema);
                }

            string customAttributeClassContainerName;
            IECInstance matchingInstance = null;
                {
                // All lookups go to the primary schema of the entry; the ids below name the schema
                // each attribute comes from.
                IECSchema schema = foundCV.PrimarySchemaEntry.ECSchema;
                // get all custom attributes for class
                if (string.IsNullOrEmpty(customAttributeName))
                    {
                    // The flag picks GetCustomAttributes over GetCustomAttributeList on the same
                    // target. These two names count as constraint selectors only when a className
                    // is also given, and the cast needs that class to be a relationship class.
                    if (showBaseContainerCustomAttributes)
                        {
                        if (string.IsNullOrEmpty(propertyName) && string.IsNullOrEmpty(className))
                            {
                            CopyCustomAttributesToList(schema.GetCustomAttributes(), list, out outOriginalAttributes);
                            }
                        else if (string.IsNullOrEmpty(propertyName) && !string.IsNullOrEmpty(className))
                            {
                            CopyCustomAttributesToList(schema[className].GetCustomAttributes(), list, out outOriginalAttributes);
                            }
                        else if (propertyName == "ECRelationshipSourceDef")
                            {
                            CopyCustomAttributesToList(((IECRelationshipClass)schema[className]).Source.GetCustomAttributes(), list, out outOriginalAttributes);
                            }
                        else if (propertyName == "ECRelationshipTargetDef")
                            {
                            CopyCustomAttributesToList(((IECRelationshipClass)schema[className]).Target.GetCustomAttributes(), list, out outOriginalAttributes);
                            }
                        else if (!string.IsNullOrEmpty(propertyName))
                            {
                            CopyCustomAttributesToList(schema[className][propertyName].GetCustomAttributes(), list, out outOriginalAttributes);
                            }
                        }
                    else
                        {
                        if (string.IsNullOrEmpty(propertyName) && string.IsNullOrEmpty(className))
                            {
                            CopyCustomAttributesToList(schema.GetCustomAttributeList(), list, out outOriginalAttributes);
                            }
                        else if (string.IsNullOrEmpty(propertyName) && !string.IsNullOrEmpty(className))
                            {
                            CopyCustomAttributesToList(schema[className].GetCustomAttributeList(), list, out outOriginalAttributes);
                            }
                        else if (propertyName == "ECRelationshipSourceDef")
                            {
                            CopyCustomAttributesToList(((IECRelationshipClass)schema[className]).Source.GetCustomAttributeList(), list, out outOriginalAttributes);
                            }
                        else if (propertyName == "ECRelationshipTargetDef")
                            {
                            CopyCustomAttributesToList(((IECRelationshipClass)schema[className]).Target.GetCustomAttributeList(), list, out outOriginalAttributes);
                            }
                        else if (!string.IsNullOrEmpty(propertyName))
                            {
                            CopyCustomAttributesToList(schema[className][propertyName].GetCustomAttributeList(), list, out outOriginalAttributes);
                            }
                        }
                    }
                else
                    {
                    // A single named attribute is looked up and, if found, wrapped in a one-item
                    // list so it goes through the same copy step as the full lists.
                    IECInstance foundInstance = null;
                    if (string.IsNullOrEmpty(propertyName) && string.IsNullOrEmpty(className) && null != schema)
                        {
                        foundInstance = schema.GetCustomAttributes(customAttributeName);
                        }
                    else if (string.IsNullOrEmpty(propertyName) && !string.IsNullOrEmpty(className)
                        && null != schema[className])
                        {
                        foundInstance = schema[className].GetCustomAttributes(customAttributeName);
                        }
                    else if (propertyName == "ECRelationshipSourceDef"
                        && null != schema[className])
                        {
                        foundInstance = ((IECRelationshipClass)schema[className]).Source.GetCustomAttributes(customAttributeName);
                        }
                    else if (propertyName == "ECRelationshipTargetDef"
                        && null != schema[className])
                        {
                        foundInstance = ((IECRelationshipClass)schema[className]).Target.GetCustomAttributes(customAttributeName);
                        }
                    else if (!string.IsNullOrEmpty(propertyName)
                        && null != schema[className][propertyName])
                        {
                        foundInstance = schema[className][propertyName].GetCustomAttributes(customAttributeName);
                        }

                    if (null != foundInstance)
                        {
                        List<IECInstance> foundInstanceList = new List<IECInstance>();
                        foundInstanceList.Add(foundInstance);
                        CopyCustomAttributesToList(foundInstanceList, list, out outOriginalAttributes);
                        }
                    }

                Dictionary<IECInstance, IECClass> customAttributeClassContainerMap = null;
                    // Maps each original attribute to the class in the hierarchy that holds it.
                    // This is done only when base containers are shown and a class is named.
                    if (showBaseContainerCustomAttributes && !string.IsNullOrEmpty(className))
                        {
                        IECClass ecClass = schema[className];
                        string propName = string.Empty;
                        // For a plain property the property must exist; if it does not, the copies
                        // are returned with the ids they were copied with, since the rewrite loop
                        // below is skipped.
                        if (!string.IsNullOrEmpty(propertyName) && propertyName != "ECRelationshipSourceDef" && propertyName != "ECRelationshipTargetDef")
                            {
                            IECProperty prop = schema[className][propertyName];
                            if (null == prop)
                                {
                                return list;
                                }
                            propName = prop.Name;
                            }

                        // No originals were found, so an empty array is passed rather than null.
                        if (null == outOriginalAttributes)
                            {
                            outOriginalAttributes = new List<IECInstance>();
                            }
                        IECInstance[] countedInstances = new IECInstance[outOriginalAttributes.Count];
                        outOriginalAttributes.CopyTo(countedInstances, 0);
                        customAttributeClassContainerMap = Bentley.ECObjects.Schema.ECClassHelper.GetContainingClassForCustomAttributes(ecClass, propName,
                            false, countedInstances);
                        }

                    // Rewrites the id of each copy; the original instances only serve as keys for
                    // finding the containing class.
                    foreach (IECInstance instance in list)
                        {
                        customAttributeClassContainerName = null;

                        if (!showBaseContainerCustomAttributes)
                            {
                            // An attribute with no recorded origin is taken to come from the
                            // primary schema.
                            if (!CustomAttributeOriginAccessor.TryGetOrigin(instance, out customAttributeClassContainerName))
                                {
                                customAttributeClassContainerName = schema.FullName;
                                }

                            instance.InstanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(customAttributeClassContainerName,
                                className, propertyName, instance.ClassDefinition.Schema.FullName,
                                instance.ClassDefinition.Name);

                            // An id that names the primary schema gets an "S:" prefix once its
                            // normal or supplemented marker is removed; the same step follows
                            // every id rewrite below.
                            if (customAttributeClassContainerName == schema.FullName)
                                {
                                instance.InstanceId = "S:" + InstanceIdWrapper.RemoveNormalSupplementedInfoFromInstanceId(instance.InstanceId);
                                }
                            }

                        // supplemented base class context ca
                        else if (showBaseContainerCustomAttributes)
                            {
                            IECClass matchingClass = null;
                            matchingInstance = null;
                            // Pairs the copy with the first original whose class definition is
                            // equal, so if two attributes share a class, both copies map to the
                            // first one's container.
                            foreach (IECInstance originalAttribute in outOriginalAttributes)
                                {
                                if (Bentley.ECObjects.Schema.ECClassHelper.AreEqual(originalAttribute.ClassDefinition, instance.ClassDefinition))
                                    {
                                    matchingInstance = originalAttribute;
                                    break;
                                    }
                                }

                            if (null != customAttributeClassContainerMap && customAttributeClassContainerMap.ContainsKey(matchingInstance))
                                {
                                matchingClass = customAttributeClassContainerMap[matchingInstance];
                                }

                            // A recorded origin wins. Without one, the schema of the containing
                            // base class is used, then the primary schema.
                            if (!CustomAttributeOriginAccessor.TryGetOrigin(instance, out customAttributeClassContainerName))
                                {
                                if (null != matchingClass)
                                    {
                                    customAttributeClassContainerName = matchingClass.Schema.FullName;
                                    }
                                else
                                    {
                                    customAttributeClassContainerName = schema.FullName;
                                    }
                                }

                            if (string.IsNullOrEmpty(propertyName) && !string.IsNullOrEmpty(className))
                                {
                                // matchingClass.Name names the base class that holds the
                                // attribute, not the requested class. A null matchingClass falls
                                // back to the requested className.
                                instance.InstanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(customAttributeClassContainerName,
                                    null != matchingClass ? matchingClass.Name : className, propertyName, instance.ClassDefinition.Schema.FullName,
                                    instance.ClassDefinition.Name);
                                if (customAttributeClassContainerName == schema.FullName)
                                    {
                                    instance.InstanceId = "S:" + InstanceIdWrapper.RemoveNormalSupplementedInfoFromInstanceId(instance.InstanceId);
                                    }
                                }
                            else if (!string.IsNullOrEmpty(propertyName) && !string.IsNullOrEmpty(className)
                            && propertyName != "ECRelationshipSourceDef" && propertyName != "ECRelationshipTargetDef")
                                {
                                instance.InstanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(customAttributeClassContainerName,
                                    null != matchingClass ? matchingClass.Name : className, propertyName, instance.ClassDefinition.Schema.FullName,
                                    instance.ClassDefinition.Name);
                                if (customAttributeClassContainerName == schema.FullName)
                                    {
                                    instance.InstanceId = "S:" + InstanceIdWrapper.RemoveNormalSupplementedInfoFromInstanceId(instance.InstanceId);
                                    }
                                }
                            else
                                {
                                // Schema-level attributes and relationship constraint attributes
                                // keep the requested className, because only class-level and plain
                                // property-level ids name the containing base class.
                                instance.InstanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(customAttributeClassContainerName,
                                    className, propertyName, instance.ClassDefinition.Schema.FullName,
                                    instance.ClassDefinition.Name);
                                if (customAttributeClassContainerName == schema.FullName)
                                    {
                                    instance.InstanceId = "S:" + InstanceIdWrapper.RemoveNormalSupplementedInfoFromInstanceId(instance.InstanceId);
                                    }
                                }
                            }
                        }
                return list;
                }
            }

        private static List<string> RelationshipClassIsDomainClassWarning = new List<string>();
        private delegate bool BaseClassMatchesDelegate(IECClass ecClass);

        /// <summary>
        /// Adds a copy of each original to copiedAttributes and hands the originals back through
        /// outOriginalAttributes, which stays null when originals is null. Attributes whose class
        /// is the custom-attribute accessor class or "FileInfo" are skipped, so the copied list can
        /// be shorter than the originals.
        /// </summary>
        private static void CopyCustomAttributesToList(IList<IECInstance> originalAttributes, IList<IECInstance> copiedAttributes, out IList<IECInstance> outOriginalAttributes)
            {
            outOriginalAttributes = originalAttributes;

            if (originalAttributes != null)
                {
                foreach (IECInstance instance in originalAttributes)
                    {
                    if (instance.ClassDefinition.Name == PrimarySchemaMetaData.CustomAttributeAccessor ||
                        instance.ClassDefinition.Name == "FileInfo")
                        continue;

                    IECInstance newInstance = CreateCopyOfAttribute(instance, instance.InstanceId, true);
                    string containingSchemaName = null;

                    // The origin is carried onto the copy because the id rewrite reads it from the
                    // copy through TryGetOrigin.
                    if (CustomAttributeOriginAccessor.TryGetOrigin(instance, out containingSchemaName))
                        {
                        CustomAttributeOriginAccessor.SetOrigin(newInstance, containingSchemaName);
                        }

                    copiedAttributes.Add(newInstance);
                    }
                }
            }

        /// <summary>
        /// Reads Schema, CustomAttributeName, CustomAttributePropertyName,
        /// CustomAttributePropertyValue and CustomAttributeLevel from the property expressions of
        /// the where clause. It then returns class or property results whose attributes hold a
        /// matching value. Other expression kinds and other left-side names are ignored. A name
        /// given twice keeps its last value, and criteria that are left out stay empty strings.
        /// </summary>
        private static List<Bentley.ECObjects.Instance.IECInstance> GetClassesOnCustomAttributeValue(WhereCriteria queryWhereClause)
            {
            List<Bentley.ECObjects.Instance.IECInstance> instanceList = new List<IECInstance>();

            string schemaInstanceId = string.Empty;
            string customAttributeName = string.Empty;
            string customAttributePropertyName = string.Empty;
            string customAttributePropertyValue = string.Empty;
            InstanceIdWrapper.CustomAttributeLevel customAttributeLevel = InstanceIdWrapper.CustomAttributeLevel.noLevel;

            for (int i = 0; i < queryWhereClause.Count; i++)
                {
                if (queryWhereClause[i] is PropertyExpression)
                    {
                    PropertyExpression propExpression = (PropertyExpression)queryWhereClause[i];
                    switch (propExpression.LeftSideString)
                        {
                        case "Schema":
                            {
                            schemaInstanceId = propExpression.RightSideString;
                            break;
                            }
                        case "CustomAttributeName":
                            {
                            customAttributeName = propExpression.RightSideString;
                            break;
                            }
                        case "CustomAttributePropertyName":
                            {
                            customAttributePropertyName = propExpression.RightSideString;
                            break;
                            }
                        case "CustomAttributePropertyValue":
                            {
                            customAttributePropertyValue = propExpression.RightSideString;
                            break;
                            }
                        case "CustomAttributeLevel":
                            {
                            // The level text must match exactly; any other value leaves noLevel
                            // and so selects the schema-wide search below.
                            if ("ClassLevel" == propExpression.RightSideString)
                                {
                                customAttributeLevel = InstanceIdWrapper.CustomAttributeLevel.ClassLevel;
                                }
                            else if ("PropertyLevel" == propExpression.RightSideString)
                                {
                                customAttributeLevel = InstanceIdWrapper.CustomAttributeLevel.PropertyLevel;
                                }
                            else if ("SchemaLevel" == propExpression.RightSideString)
                                {
                                customAttributeLevel = InstanceIdWrapper.CustomAttributeLevel.SchemaLevel;
                                }
                            break;
                            }
                        }
                    }
                }

            // With no level, each workspace schema whose own attributes match contributes every
            // one of its classes, and the Schema criterion is not read.
            if (customAttributeLevel == InstanceIdWrapper.CustomAttributeLevel.noLevel)
                {
                foreach (IECSchema ecSchema in Workspace.Schemas)
                    {
                    IList<IECInstance> customAttributeList = ecSchema.GetCustomAttributeList();
                    if (null != customAttributeList && FindMatchingCustomAttValue(customAttributeList, customAttributeName,
                            customAttributePropertyName, customAttributePropertyValue))
                        {
                        foreach (IECClass ecClass in ecSchema.GetClasses())
                            {
                            instanceList.Add(FillClassQueryResult(ecClass, ecClass.Schema.IsSupplemented));
                            }
                        }
                    }
                }
            else
                {
                // Class and property searches are limited to the one schema named by the Schema
                // criterion; without it the result is empty.
                if (string.IsNullOrEmpty(schemaInstanceId))
                    {
                    return instanceList;
                    }
                InstanceIdWrapper.IsConsolidated(schemaInstanceId);
                string schemaName;
                string instanceIdExtra;
                // Only the schema name is kept; the other two parts are written to the same
                // throwaway variable.
                InstanceIdWrapper.ParseInstanceID(schemaInstanceId, out schemaName, out instanceIdExtra, out instanceIdExtra);
                IECSchema ecSchema = Workspace.GetSchemaFromWholeList(schemaName);
                if (null == ecSchema)
                    {
                    return instanceList;
                    }
                foreach (IECClass ecClass in ecSchema.GetClasses())
                    {
                    if (ecClass != null)
                        {
                        // A SchemaLevel request reaches neither branch here, so it returns an
                        // empty list once the schema is found.
                        if (customAttributeLevel == InstanceIdWrapper.CustomAttributeLevel.ClassLevel)
                            {
                            IList<IECInstance> customAttributeList = ecClass.GetCustomAttributeList();
                            if (null != customAttributeList && FindMatchingCustomAttValue(customAttributeList, customAttributeName,
                                    customAttributePropertyName, customAttributePropertyValue))
                                {
                                instanceList.Add(FillClassQueryResult(ecClass, ecClass.Schema.IsSupplemented));
                                }
                            }
                        else if (customAttributeLevel == InstanceIdWrapper.CustomAttributeLevel.PropertyLevel)
                            {
                            // Walks the properties of each class; each property whose attributes
                            // match adds one property result tagged with the class and its schema.
                            IEnumerator propertyList = ecClass.GetEnumerator(false);
                            while (propertyList.MoveNext())
                                {
                                if (null != propertyList)
                                    {
                                    IECProperty ecProperty = (IECProperty)propertyList.Current;
                                    IList<IECInstance> customAttributeList = ecProperty.GetCustomAttributes();
                                    if (null != customAttributeList && FindMatchingCustomAttValue(customAttributeList,
                                            customAttributeName, customAttributePropertyName, customAttributePropertyValue))
                                        {
                                        instanceList.Add(FillPropertyQueryResult(ecClass, ecProperty, ecClass.Schema.FullName, ecClass.Schema.IsSupplemented));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            return instanceList;
            }

        /// <summary>
        /// Returns true when an attribute of class customAttClassName holds property
        /// customAttPropName with a value that matches customAttValue. A null value matches only
        /// the literal text "null". An array matches when any member matches, and a null numeric
        /// member counts as "0". For example, pattern "5*" against the array [null, 52] fails on
        /// the null member, since "0" does not match, then succeeds on 52.
        /// </summary>
        private static bool FindMatchingCustomAttValue(IList<IECInstance> customAttributeList, string customAttClassName, string customAttPropName, string customAttValue)
            {
            bool foundMatchingValue = false;
            foreach (IECInstance customAttribute in customAttributeList)
                {
                if (null != customAttribute
                    && customAttribute.ClassDefinition.Name == customAttClassName)
                    {
                    // Extended enumeration is requested so the named property is found among all
                    // the attribute's values.
                    IEnumerator enumerator = customAttribute.GetEnumerator(true/*Extended*/);
                    enumerator.Reset();
                    while (enumerator.MoveNext())
                        {
                        IECPropertyValue propertyValue = enumerator.Current as IECPropertyValue;
                        if (propertyValue.Property.Name != customAttPropName)
                            {
                            continue;
                            }
                        if (propertyValue.IsNull)
                            {
                            if (customAttValue == "null")
                                {
                                foundMatchingValue = true;
                                }
                            continue;
                            }
                        if (propertyValue is IECArrayValue)
                            {
                            IECArrayValue arrayPropertyValue = (IECArrayValue)propertyValue;
                            foreach (IECPropertyValue arrayMemberValue in arrayPropertyValue.ContainedValues)
                                {
                                if (arrayMemberValue.IsNull)
                                    {
                                    string arrayMemberDefaultValue = GetDefaultPropertyValue(arrayMemberValue);
                                    if (!string.IsNullOrEmpty(arrayMemberDefaultValue)
                                        && MatchRegex(customAttValue, arrayMemberDefaultValue))
                                        {
                                        foundMatchingValue = true;
                                        break;
                                        }
                                    continue;
                                    }
                                else
                                    {
                                    if (MatchRegex(customAttValue, arrayMemberValue))
                                        {
                                        foundMatchingValue = true;
                                        break;
                                        }
                                    }
                                }
                            // Array properties stop here, so a match found inside an array is not
                            // reassigned by the scalar step below.
                            continue;
                            }
                        if (propertyValue.NativeValue != null)
                            {
                            // The scalar result is assigned, not combined, so when several
                            // attributes of the class hold the property, the last scalar value
                            // examined sets the outcome.
                            foundMatchingValue = (MatchRegex(customAttValue, propertyValue));
                            }
                        }
                    }
                }

            return foundMatchingValue;
            }

        private static string GetDefaultPropertyValue(IECPropertyValue propertyValue)
            {
            string defaultValue = string.Empty;
            string arrayMemberValueTypeName = propertyValue.Type.GetType().Name;
            switch (arrayMemberValueTypeName)
                {
                case "ECLongType":
                case "ECIntegerType":
                case "ECDoubleType":
                    {
                    defaultValue = "0";
                    break;
                    }
                }
            return defaultValue;
            }
        /// <summary>
        /// False for a missing value or a null native value. Otherwise the value's ToString text is
        /// matched.
        /// </summary>
        private static bool MatchRegex(string searchCriteria, IECPropertyValue propertyValue)
            {
            if (null == propertyValue
                || propertyValue.NativeValue == null)
                {
                return false;
                }
            string caValue = propertyValue.NativeValue.ToString();
            // For date-time values a parseable criterion is reformatted with DateTime.ToString so
            // that its text can line up with the value's text. A criterion that fails to parse is
            // used as typed.
            if ("ECDateTimeType" == propertyValue.Type.GetType().Name)
                {
                DateTime dateValue;
                if (DateTime.TryParse(searchCriteria, out dateValue))
                    {
                    searchCriteria = dateValue.ToString();
                    }
                }
            return MatchRegex(searchCriteria, caValue);
            }

        /// <summary>
        /// Matches the whole value, ignoring case, against the criterion treated as a wildcard
        /// pattern. Both sides are upper-cased with the invariant culture, and every other regex
        /// character in the criterion is escaped to match literally. For example, "ab*" escapes to
        /// AB\*, the \* is replaced by the any-name-characters pattern, and it is anchored as
        /// ^AB…$, so "ABC" and "ab" match but "xab" does not.
        /// </summary>
        private static bool MatchRegex(string searchCriteria, string caValue)
            {
            bool foundMatchingValue = false;
            string matchPattern = Regex.Escape(searchCriteria.ToUpperInvariant());

            matchPattern = matchPattern.Replace("\\*", regexpEntityNameCharsOrNothing);
            matchPattern = matchPattern.Replace("\\?", regexpEntityNameChar);
            matchPattern = "^" + matchPattern + "$";
            Regex r = new Regex(matchPattern);
            if (r.IsMatch(caValue.ToUpper(CultureInfo.InvariantCulture)))
                {
                foundMatchingValue = true;
                }
            return foundMatchingValue;
            }

        /// <summary>
        /// Returns query results for the classes derived from each class whose instance id appears
        /// in the related criterion's instance-id expressions. If searchClass is ECClassDef, only
        /// non-relationship classes are kept, and if it is ECRelationshipClassDef, only
        /// relationship classes. Any other name keeps nothing. When searchClassSchemaOnly is true,
        /// only derived classes in the same schema as the id are kept, and they are tagged with
        /// that id's consolidated flag.
        /// </summary>
        private static IList<IECInstance> GetClassChildClasses(RelatedCriterion relatedCriterion, IECClass searchClass,
            bool searchClassSchemaOnly, int maxResults)
            {
            IList<IECInstance> resultList = new List<IECInstance>();
            string schemaName = string.Empty;
            string unused = string.Empty;
            bool consolidated = false;
            Dictionary<string, string> sourceSchemaHash = new Dictionary<string, string>();
            Dictionary<string, string> supplementalSchemaHash = new Dictionary<string, string>();

            // Name sets used to tag results as normal or supplemented; Add throws if a full name
            // repeats within either list.
            if (!searchClassSchemaOnly)
                {
                foreach (IECSchema item in Workspace.Schemas)
                    {
                    sourceSchemaHash.Add(item.FullName, item.FullName);
                    }

                foreach (IECSchema item in Workspace.SupplementedSchemas)
                    {
                    supplementalSchemaHash.Add(item.FullName, item.FullName);
                    }
                }

            int i;
                int expressionListLength = relatedCriterion.RelatedWhereCriteria.Count;
                for (i = 0; i < expressionListLength; i++)
                    {
                    if (relatedCriterion.RelatedWhereCriteria[i] is ECInstanceIdExpression)
                        {
                        string[] rightSideValue = (string[])((ECInstanceIdExpression)relatedCriterion.RelatedWhereCriteria[i]).RightSide;

                        foreach (string rSValue in rightSideValue)
                            {
                            InstanceIdWrapper.ParseInstanceID(rSValue, out schemaName, out unused, out unused);
                            consolidated = InstanceIdWrapper.IsConsolidated(rSValue);
                            // The class is resolved through the session of the meta-schema model's
                            // connection; ids that resolve to nothing add no results.
                            IECClass foundClass = ECPersistenceUtility.GetClass(((MetaSchemaECModel)_metaSchemaECModel).Connection.Session, rSValue, false);

                            if (null != foundClass)
                                {
                                IList derivedClasses = Workspace.FindDerivedClasses(foundClass, false);
                                foreach (IECClass derivedClass in derivedClasses)
                                    {
                                    // The cap spans all ids. Once it reaches zero, each later loop
                                    // over derived classes stops at its first step. A negative
                                    // maxResults never reaches zero, so it sets no cap.
                                    if (maxResults == 0)
                                        {
                                        break;
                                        }
                                    IECRelationshipClass relationshipClass = derivedClass as IECRelationshipClass;
                                    // Together these two tests keep relationship classes only for
                                    // ECRelationshipClassDef and other classes only for
                                    // ECClassDef.
                                    if (null != relationshipClass
                                        || searchClass.Name == "ECClassDef")
                                        {
                                        if (null == relationshipClass
                                            || searchClass.Name == "ECRelationshipClassDef")
                                            {
                                            if (!searchClassSchemaOnly || (derivedClass.Schema.FullName == schemaName))
                                                {
                                                if (searchClassSchemaOnly)
                                                    {
                                                    resultList.Add(FillClassQueryResult(derivedClass, consolidated));
                                                    }
                                                else
                                                    {
                                                    // A schema listed among both the normal and the
                                                    // supplemented schemas yields two results for one
                                                    // class, one untagged and one tagged supplemented. A
                                                    // schema in neither list yields none.
                                                    if (sourceSchemaHash.ContainsKey(derivedClass.Schema.FullName))
                                                        {
                                                        resultList.Add(FillClassQueryResult(derivedClass, false));
                                                        }
                                                    if (supplementalSchemaHash.ContainsKey(derivedClass.Schema.FullName))
                                                        {
                                                        resultList.Add(FillClassQueryResult(derivedClass, true));
                                                        }
                                                    }
                                                // Counts each class that passes the filters once,
                                                // however many results it added.
                                                maxResults--;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

            return resultList;
            }
        }
    }
