/*
 * Answers EC queries about schemas, classes, properties, relationships and custom attributes. It
 * matches each query's shape against fixed patterns and builds result instances from schemas held
 * in a static workspace, rather than running a general query engine. Initialize must run first,
 * because every lookup reads the shared workspace and the meta-schema model it stores.
 * ExecuteQuery sends each search class, by name, to a selector, then attaches any requested
 * related instances to each result. SelectClasses marks recognised where-clause shapes as handled
 * and skips filtering for them; unrecognised shapes fall back to listing every class and
 * evaluating each one against the where criteria.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.EC.Persistence;
using Bentley.ECObjects;
using Bentley.EC.Persistence.Query;

namespace Bentley.EC.ClassEditor.Persistence
    {
    //Note that this class implements all the EC Queries necessary for the properties grid
    //and related pages, because we are cheating. In a real environment, it would
    //actually execute a real EC Query. In this case, it special-cases about 50
    //different queries. In a real environment, you'd have a real set of classes to
    //represent schemas, classes and properties and you'd query where needed.
    //The code here is here to satisfy what the property grid needs.
    internal partial class ReadIECSchema
        {
        /// <summary>
        /// "." matches any single character. So "(.)" accepts one character of any kind, and "(.*)"
        /// accepts any run of characters, including an empty one.
        /// </summary>
        const string regexpAllowedSymbols = ".";
        const string regexpEntityNameChar = "(" + regexpAllowedSymbols + ")";
        const string regexpEntityNameCharsOrNothing = "(" + regexpAllowedSymbols + "*)";
        /// <summary>
        /// Shared by every static query method. It stays null until Initialize runs, so a class
        /// query made before then throws a NullReferenceException on the first workspace access.
        /// </summary>
        static ECClassEditorWorkspace _workspace;
        /// <summary>
        /// Passed to the where-clause evaluator in SelectClasses when a query shape is not
        /// recognised and each collected class must be filtered one by one.
        /// </summary>
        static IECModel _metaSchemaECModel;

        static ECClassEditorWorkspace Workspace
            {
            get { return _workspace; }
            }


        /// <summary>
        /// Stores both references for all later static calls. Calling it again replaces them, so
        /// later queries see the new workspace and model.
        /// </summary>
        public static void Initialize (ECClassEditorWorkspace workspace, IECModel metaSchemaECModel)
            {
            _workspace = workspace;
            _metaSchemaECModel = metaSchemaECModel;
            }

        /// <summary>
        /// Results from each search class are appended in the order the search classes appear, and
        /// duplicates are not removed. Each selector gets the select and where clauses, except
        /// SelectClasses, which takes the whole query so it can read MaxResults.
        /// </summary>
        static public List<IECInstance> ExecuteQuery (ECQuery query)
            {
            List<IECInstance> preFilteredQueriedInstances = new List<IECInstance>();

            foreach (Bentley.EC.Persistence.Query.SearchClass searchClass in query.SearchClasses)
                {
                // Dispatch uses only the meta-schema class name. A name that matches no case and
                // is not a custom attribute class adds nothing.
                switch (searchClass.Class.Name)
                    {
                    case "ECSchemaDef":
                        preFilteredQueriedInstances.AddRange (SelectSchemas (query.SelectClause, query.WhereClause));
                        break;

                    case "ECSupplementalSchemaDef":
                        preFilteredQueriedInstances.AddRange (SelectSupplementalSchemas (query.SelectClause, query.WhereClause));
                        break;

                    case "ECSchemaReferenceDef":
                        preFilteredQueriedInstances.AddRange (SelectSchemaReferences (query.SelectClause, query.WhereClause));
                        break;

                    case "ECClassDef":
                        preFilteredQueriedInstances.AddRange (SelectClasses (query));
                        // Plain class selection leaves relationship classes out, so a polymorphic
                        // search adds them here, after the plain classes.
                        if (searchClass.IsPolymorphic)
                            preFilteredQueriedInstances.AddRange (SelectRelationshipClasses (query.SelectClause, query.WhereClause));
                        break;

                    case "ECRelationshipClassDef":
                        preFilteredQueriedInstances.AddRange (SelectRelationshipClasses (query.SelectClause, query.WhereClause));
                        break;

                    case "ECPropertyDef":
                        preFilteredQueriedInstances.AddRange (SelectProperties (query.SelectClause, query.WhereClause));
                        break;

                    case "ECRelationshipSourceDef":
                        // Source and target constraints share one selector. They differ only in
                        // the meta-schema class, looked up by the search class name and passed
                        // along.
                        preFilteredQueriedInstances.AddRange (SelectRelationshipConstraintClasses (query.SelectClause, query.WhereClause, MetaSchema.Schema[searchClass.Class.Name]));
                        break;

                    case "ECRelationshipTargetDef":
                        preFilteredQueriedInstances.AddRange (SelectRelationshipConstraintClasses (query.SelectClause, query.WhereClause, MetaSchema.Schema[searchClass.Class.Name]));
                        break;

                    case "SchemaHasSchemaReference":
                        preFilteredQueriedInstances.AddRange (SelectSchemaHasSchemaReference (query.SelectClause, query.WhereClause));
                        break;

                    case "SchemaHasClass":
                        preFilteredQueriedInstances.AddRange (SelectSchemaHasClass (query.SelectClause, query.WhereClause));
                        break;

                    case "ClassHasProperty":
                        preFilteredQueriedInstances.AddRange (SelectClassHasProperty (query.SelectClause, query.WhereClause));
                        break;

                    case "ClassHasLocalProperty":
                        preFilteredQueriedInstances.AddRange (SelectClassHasLocalProperty (query.SelectClause, query.WhereClause));
                        break;

                    case "ClassHasInheritedProperty":
                        preFilteredQueriedInstances.AddRange (SelectClassHasInheritedProperty (query.SelectClause, query.WhereClause));
                        break;

                    case "ClassHasBaseClass":
                        preFilteredQueriedInstances.AddRange (SelectClassHasBaseClass (query.SelectClause, query.WhereClause));
                        break;

                    case "RelationshipClassHasSourceTarget":
                        preFilteredQueriedInstances.AddRange (SelectRelationshipClassHasSourceTarget (query.SelectClause, query.WhereClause));
                        break;

                    case "SupplementedSchemaHasSupplementalSchema":
                        preFilteredQueriedInstances.AddRange (SelectSupplementedSchemaHasSupplementalSchema (query.SelectClause, query.WhereClause));
                        break;

                    case "CustomAttributeContainerDef":
                    case "CustomAttributeBaseContainerDef":
                    case "CustomAttributeDef":
                        // All three custom-attribute container names go to one method. It receives
                        // the search class itself rather than the select clause.
                        preFilteredQueriedInstances.AddRange (ExecuteCustomAttributeQuery (searchClass, query.WhereClause));
                        break;

                    default:
                        // Any other search class is treated as a request for instances of a custom
                        // attribute class. It is skipped unless that class's schema is found in
                        // the workspace's whole list.
                        if (searchClass.Class.IsCustomAttribute && Workspace.GetSchemaFromWholeList (searchClass.Class.Schema.FullName, true) != null)
                            preFilteredQueriedInstances.AddRange (SelectCustomAttributesOfClass (searchClass));
                        break;
                    }
                }

            //Handle any related instances they may want first,
            //so we can find selective calculated properties related to relationships in the actual where clause
            foreach (IECInstance instance in preFilteredQueriedInstances)
                SelectRelatedInstances (query.SelectClause.SelectedRelatedInstances, instance);

            return preFilteredQueriedInstances;
            }

        /// <summary>
        /// Recognises a fixed set of where-clause shapes with one or two criteria, fills
        /// preFilteredQueriedInstances for them and sets handledQuery. Unrecognised shapes are
        /// offered to the derived-class and property-expression helpers, then fall back to every
        /// class, filtered by the where criteria. cnt starts at MaxResults and drops as items are
        /// consumed. A zero yields nothing on the capped paths; a negative value never reaches
        /// zero, so no cap applies.
        /// </summary>
        static List<IECInstance> SelectClasses (ECQuery query)
            {
            Bentley.EC.Persistence.Query.SelectCriteria scs = query.SelectClause;
            Bentley.EC.Persistence.Query.WhereCriteria wcs = query.WhereClause;
            int cnt = query.MaxResults;
            List<IECInstance> preFilteredQueriedInstances = new List<IECInstance>();
            // queryResults stays empty until the final loop. The early returns below therefore
            // give back an empty list and discard anything already collected.
            List<IECInstance> queryResults = new List<IECInstance>();
            bool handledQuery = false;

            if (1 == wcs.Count)
                {
                Bentley.EC.Persistence.Query.WhereCriterion stc1 = wcs[0];

                // Direct lookup by class id. Each id must carry a schema and a class name and no
                // instance part; a single empty or malformed id ends the whole query with an empty
                // result.
                if (stc1 is Bentley.EC.Persistence.Query.ECInstanceIdExpression)
                    {
                    Bentley.EC.Persistence.Query.ECInstanceIdExpression ecInstanceIdExpressionQ = (Bentley.EC.Persistence.Query.ECInstanceIdExpression)stc1;
                    foreach (string s in ecInstanceIdExpressionQ.InstanceIdSet)
                        {
                        if (0 == cnt)
                            break;
                        if (String.IsNullOrEmpty (s))
                            return queryResults;
                        string instanceNamespase = String.Empty;
                        string instanceClassName = String.Empty;
                        string instanceID = String.Empty;
                        InstanceIdWrapper.ParseInstanceID (s, out instanceNamespase, out instanceClassName, out instanceID);
                        if (String.IsNullOrEmpty (instanceNamespase) || String.IsNullOrEmpty (instanceClassName) || !String.IsNullOrEmpty (instanceID))
                            return queryResults;

                        // Decides whether the class result is built in consolidated form; the flag
                        // is passed straight to FillClassQueryResult.
                        bool consolidated = InstanceIdWrapper.IsConsolidated (s);

                        // Schema
                        IECSchema ecSchemaQ = Workspace.GetSchemaFromWholeList (instanceNamespase, true);
                        // Class
                        IECClass ecClassQ = null;
                        if (ecSchemaQ != null)
                            ecClassQ = ecSchemaQ[instanceClassName];

                        // Relationship classes are left out even when named directly. cnt drops
                        // once per id, found or not, so MaxResults caps the number of ids read,
                        // not the number of classes returned.
                        if (ecClassQ != null && !(ecClassQ is IECRelationshipClass))
                            preFilteredQueriedInstances.Add (FillClassQueryResult (ecClassQ, consolidated));
                        cnt--;
                        }
                    // Set even when no id matched, so an empty list is returned as is instead of
                    // the fallback listing.
                    handledQuery = true;
                    }
                else if (stc1 is Bentley.EC.Persistence.Query.RelatedCriterion)
                    {
                    Bentley.EC.Persistence.Query.RelatedCriterion rcq = stc1 as Bentley.EC.Persistence.Query.RelatedCriterion;
                    // Classes of the given schemas. Every non-relationship class of each schema is
                    // added, but cnt counts schemas, so a MaxResults of 1 still returns all
                    // classes of the first schema.
                    if (rcq.RelatedClassSpecifier.RelatedClass.Name == "ECSchemaDef"
                        && 1 == rcq.RelatedWhereCriteria.Count
                        && rcq.RelatedWhereCriteria[0] is Bentley.EC.Persistence.Query.ECInstanceIdExpression)
                        {
                        Bentley.EC.Persistence.Query.ECInstanceIdExpression ecInstanceIdExpressionQ = rcq.RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.ECInstanceIdExpression;
                        foreach (string s in ecInstanceIdExpressionQ.InstanceIdSet)
                            {
                            if (0 == cnt)
                                break;
                            if (String.IsNullOrEmpty (s))
                                return queryResults;
                            string instanceNamespase = String.Empty;
                            string instanceClassName = String.Empty;
                            string instanceID = String.Empty;
                            InstanceIdWrapper.ParseInstanceID (s, out instanceNamespase, out instanceClassName, out instanceID);
                            // Here the id must hold only a schema name. A class or instance part,
                            // or a missing schema, ends the query with an empty result.
                            if (String.IsNullOrEmpty (instanceNamespase) || !String.IsNullOrEmpty (instanceClassName) || !String.IsNullOrEmpty (instanceID))
                                return queryResults;

                            bool consolidated = InstanceIdWrapper.IsConsolidated (s);

                            // Schema
                            IECSchema ecSchemaQ = Workspace.GetSchemaFromWholeList (instanceNamespase, true);
                            if (ecSchemaQ != null)
                                foreach (IECClass ecClassQ in ecSchemaQ)
                                    if (!(ecClassQ is IECRelationshipClass))
                                        preFilteredQueriedInstances.Add (FillClassQueryResult (ecClassQ, consolidated));

                            cnt--;
                            }
                        handledQuery = true;
                        }

                    // This is a separate if, not an else. The derived-class and base-class
                    // branches below chain onto it, so they are tried only when this nested
                    // class-to-schema shape does not match.
                    if (rcq.RelatedClassSpecifier.RelatedClass.Name == "ECClassDef"
                        && 1 == rcq.RelatedWhereCriteria.Count
                        && rcq.RelatedWhereCriteria[0] is Bentley.EC.Persistence.Query.RelatedCriterion
                        && (rcq.RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.RelatedCriterion).RelatedClassSpecifier.RelatedClass.Name == "ECSchemaDef"
                        && 1 == (rcq.RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.RelatedCriterion).RelatedWhereCriteria.Count
                        && (rcq.RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.RelatedCriterion).RelatedWhereCriteria[0] is Bentley.EC.Persistence.Query.ECInstanceIdExpression)
                        {
                        Bentley.EC.Persistence.Query.ECInstanceIdExpression ecInstanceIdExpressionQ = (rcq.RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.RelatedCriterion).RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.ECInstanceIdExpression;
                        // Maps each id string to its schema's full name. The values let a schema
                        // named by two ids contribute its classes only once; the keys record which
                        // id forms were requested. A repeated id string makes Add throw.
                        Dictionary<string, string> suppSchemaHash = new Dictionary<string, string>();
                        List<IECClass> matchingClasses = new List<IECClass>();
                        foreach (string s in ecInstanceIdExpressionQ.InstanceIdSet)
                            {
                            if (String.IsNullOrEmpty (s))
                                return queryResults;
                            string instanceNamespase = String.Empty;
                            string instanceClassName = String.Empty;
                            string instanceID = String.Empty;
                            InstanceIdWrapper.ParseInstanceID (s, out instanceNamespase, out instanceClassName, out instanceID);
                            if (String.IsNullOrEmpty (instanceNamespase) || !String.IsNullOrEmpty (instanceClassName) || !String.IsNullOrEmpty (instanceID))
                                return queryResults;

                            bool consolidated = InstanceIdWrapper.IsConsolidated (s);

                            // Schema
                            IECSchema ecSchemaQ = Workspace.GetSchemaFromWholeList (instanceNamespase, true);
                            // Class
                            if (ecSchemaQ != null)
                                    {
                                    // If a second id, for example the consolidated form of the
                                    // same schema, resolves to a schema already present, its
                                    // classes are not collected again.
                                    if (!suppSchemaHash.ContainsValue (ecSchemaQ.FullName))
                                        foreach (IECClass ecClassQ in ecSchemaQ)
                                            if (!(ecClassQ is IECRelationshipClass))
                                                matchingClasses.Add (ecClassQ);
                                    suppSchemaHash.Add (s, ecSchemaQ.FullName);
                                    }
                            }

                        // Keeps only classes with a direct base class in one of the requested
                        // schemas. For example, with only schema X requested, X.Child deriving
                        // from X.Parent is kept, while X.Parent, which has no base, is dropped.
                        foreach (IECClass ecClassQ in matchingClasses)
                            {
                            if (0 == cnt)
                                break;

                            bool bInSchemaWithMatchingClass = false;
                            if (ecClassQ.HasBaseClasses)
                                {
                                foreach (IECClass ecBaseClassQ in ecClassQ.BaseClasses)
                                    {
                                    if (suppSchemaHash.ContainsValue (ecBaseClassQ.Schema.FullName))
                                        {
                                        bInSchemaWithMatchingClass = true;
                                        break;
                                        }
                                    }
                                // The keys are the original id strings. A class is added in plain
                                // form when "N:" plus its own schema's full name was requested,
                                // and in consolidated form for "S:"; both forms can appear. cnt
                                // drops once per kept class either way.
                                if (bInSchemaWithMatchingClass)
                                    {
                                    //Add the class
                                    if (suppSchemaHash.ContainsKey ("N:" + ecClassQ.Schema.FullName))
                                        preFilteredQueriedInstances.Add (FillClassQueryResult (ecClassQ, false));

                                    if (suppSchemaHash.ContainsKey ("S:" + ecClassQ.Schema.FullName))
                                        preFilteredQueriedInstances.Add (FillClassQueryResult (ecClassQ, true));

                                    cnt--;
                                    }
                                }
                            }
                        handledQuery = true;
                        }

                    // Select Derived Classes
                    else if (rcq.RelatedClassSpecifier.RelationshipClass.Name == "ClassHasBaseClass"
                        && rcq.RelatedClassSpecifier.RelatedClass.Name == "ECClassDef"
                        && rcq.RelatedClassSpecifier.RelatedDirection == RelatedInstanceDirection.Forward
                        && rcq.RelatedWhereCriteria[0] is Bentley.EC.Persistence.Query.ECInstanceIdExpression)
                        {
                        // Derived classes of the given class. The helper gets the whole criterion,
                        // the meta-schema ECClassDef class, false here (true in the two-criterion
                        // form) and the remaining cap.
                        IList<IECInstance> derivedClasses = GetClassChildClasses ((Bentley.EC.Persistence.Query.RelatedCriterion)wcs[0], MetaSchema.Schema["ECClassDef"], false, cnt);
                        foreach (IECInstance derivedClass in derivedClasses)
                            {
                            preFilteredQueriedInstances.Add (derivedClass);
                            }
                        handledQuery = true;
                        }

                    // Select Base Classes
                    else if (rcq.RelatedClassSpecifier.RelationshipClass.Name == "ClassHasBaseClass"
                        && rcq.RelatedClassSpecifier.RelatedClass.Name == "ECClassDef"
                        && rcq.RelatedClassSpecifier.RelatedDirection == RelatedInstanceDirection.Backward
                        && rcq.RelatedWhereCriteria[0] is Bentley.EC.Persistence.Query.ECInstanceIdExpression)
                        {
                        // Only immediate base classes are returned, always in plain form and
                        // without applying cnt. Ids are parsed without checks, and the schema is
                        // looked up without the second argument used on the id paths above.
                        Bentley.EC.Persistence.Query.ECInstanceIdExpression ecInstanceIdExpressionQ =
                            (Bentley.EC.Persistence.Query.ECInstanceIdExpression)rcq.RelatedWhereCriteria[0];
                        foreach (string s in ecInstanceIdExpressionQ.InstanceIdSet)
                            {
                            string instanceNamespase = String.Empty;
                            string instanceClassName = String.Empty;
                            string instanceID = String.Empty;
                            InstanceIdWrapper.ParseInstanceID (s, out instanceNamespase, out instanceClassName, out instanceID);
                            IECSchema ecSchemaQ = Workspace.GetSchemaFromWholeList (instanceNamespase);
                            if (ecSchemaQ != null)
                                {
                                IECClass ecClassQ = ecSchemaQ[instanceClassName];
                                if (ecClassQ != null)
                                    if (ecClassQ.HasBaseClasses)
                                        foreach (IECClass ecImmediateBaseClassQ in ecClassQ.BaseClasses)
                                            if (!(ecImmediateBaseClassQ is ECRelationshipClass))
                                                preFilteredQueriedInstances.Add (FillClassQueryResult (ecImmediateBaseClassQ, false));
                                }
                            }
                        handledQuery = true;
                        }
                    }
                else if (stc1 is Bentley.EC.Persistence.Query.PropertyExpression)
                    {
                    Bentley.EC.Persistence.Query.PropertyExpression pec = (Bentley.EC.Persistence.Query.PropertyExpression)stc1;
                    // The match uses the exact strings, so a right side such as "true" in another
                    // case is not recognised and goes to the general path.
                    if (pec.LeftSideString == "IsCustomAttributeClass" &&
                        pec.Operator == RelationalOperator.EQ &&
                        pec.RightSideString == "True")
                        {
                        // Collects workspace schemas, the schemas they reference and the standard
                        // schemas, keyed by full name so each appears once; the first schema seen
                        // under a name wins. Hashtable enumeration order is unspecified, so
                        // results do not follow this insertion order.
                        Hashtable retval = new Hashtable();
                        foreach (IECSchema schema in Workspace.Schemas)
                            {
                            if (!retval.Contains (schema.FullName))
                                retval.Add (schema.FullName, schema);

                            // If a schema is referenced by references, but not in the schema list, include it as well...
                            foreach (IECSchema refSchema in schema.GetReferencedSchemas())
                                {
                                if (!retval.Contains (refSchema.FullName))
                                    {
                                    retval.Add (refSchema.FullName, refSchema);
                                    }
                                }
                            }
                        foreach (IECSchema schema in Workspace.StandardSchemas)
                            {
                            if (!retval.Contains (schema.FullName))
                                retval.Add (schema.FullName, schema);
                            }
                        // Every custom attribute class of every collected schema is added in plain
                        // form, with no cap from MaxResults.
                        foreach (DictionaryEntry de in retval)
                            {
                            IECSchema schemaQ = de.Value as IECSchema;
                            foreach (IECClass classDef in schemaQ)
                                {
                                if (classDef.IsCustomAttribute)
                                    {
                                    preFilteredQueriedInstances.Add (FillClassQueryResult (classDef, false));
                                    }
                                }
                            }
                        handledQuery = true;
                        }
                    }
                }
            else if (2 == wcs.Count)
                {
                Bentley.EC.Persistence.Query.WhereCriterion stc1 = wcs[0];
                Bentley.EC.Persistence.Query.WhereCriterion stc2 = wcs[1];

                if (stc1 is Bentley.EC.Persistence.Query.RelatedCriterion)
                    {
                    Bentley.EC.Persistence.Query.RelatedCriterion rcq = stc1 as Bentley.EC.Persistence.Query.RelatedCriterion;
                    // Query For Derived Classes
                    if (rcq.RelatedClassSpecifier.RelationshipClass.Name == "ClassHasBaseClass"
                        && rcq.RelatedClassSpecifier.RelatedClass.Name == "ECClassDef"
                        && rcq.RelatedClassSpecifier.RelatedDirection == RelatedInstanceDirection.Forward
                        && 1 == rcq.RelatedWhereCriteria.Count
                        && rcq.RelatedWhereCriteria[0] is Bentley.EC.Persistence.Query.ECInstanceIdExpression
                        && stc2 is Bentley.EC.Persistence.Query.PropertyExpression
                            && ((Bentley.EC.Persistence.Query.PropertyExpression)stc2).LeftSideProperty.Name == "Schema")
                        {
                        // Same derived-class helper as the one-criterion form, passing true where
                        // a second criterion on the Schema property is present. The value of that
                        // second criterion is not read here.
                        IList<IECInstance> matchingBaseClasses = GetClassChildClasses ((Bentley.EC.Persistence.Query.RelatedCriterion)wcs[0], MetaSchema.Schema["ECClassDef"], true, cnt);
                        foreach (IECInstance item in matchingBaseClasses)
                            {
                            preFilteredQueriedInstances.Add (item);
                            }
                        handledQuery = true;
                        }
                    // Query For Base Classes
                    else if (rcq.RelatedClassSpecifier.RelationshipClass.Name == "ClassHasBaseClass"
                            && rcq.RelatedClassSpecifier.RelatedClass.Name == "ECClassDef"
                            && rcq.RelatedClassSpecifier.RelatedDirection == RelatedInstanceDirection.Backward
                            && rcq.RelatedWhereCriteria[0] is Bentley.EC.Persistence.Query.ECInstanceIdExpression
                            && stc2 is Bentley.EC.Persistence.Query.PropertyExpression)
                        {
                        // Compared with each base class's schema full name, so it must be a full
                        // name. Only equality is applied, whatever operator the expression
                        // carries.
                        string schemaName = ((Bentley.EC.Persistence.Query.PropertyExpression)stc2).RightSideString;

                        Bentley.EC.Persistence.Query.ECInstanceIdExpression ecInstanceIdExpressionQ =
                            (Bentley.EC.Persistence.Query.ECInstanceIdExpression)rcq.RelatedWhereCriteria[0];
                        foreach (string s in ecInstanceIdExpressionQ.InstanceIdSet)
                            {
                            string instanceNamespase = String.Empty;
                            string instanceClassName = String.Empty;
                            string instanceID = String.Empty;
                            InstanceIdWrapper.ParseInstanceID (s, out instanceNamespase, out instanceClassName, out instanceID);
                            IECSchema ecSchemaQ = Workspace.GetSchemaFromWholeList (instanceNamespase);
                            if (ecSchemaQ != null)
                                {
                                IECClass ecClassQ = ecSchemaQ[instanceClassName];
                                //Special query: enumerate base classes of this class, where the base class schema name equals

                                if (ecClassQ != null)
                                    if (ecClassQ.HasBaseClasses)
                                        foreach (IECClass ecImmediateBaseClassQ in ecClassQ.BaseClasses)
                                            {
                                            // cnt drops for every immediate base class examined,
                                            // matching or not. Once it reaches zero, the inner
                                            // loop stops at once for every later id as well.
                                            if (0 == cnt)
                                                break;
                                            if (ecImmediateBaseClassQ.Schema.FullName == schemaName)
                                                preFilteredQueriedInstances.Add (FillClassQueryResult (ecImmediateBaseClassQ, InstanceIdWrapper.IsConsolidated (s)));
                                            cnt--;
                                            }
                                }
                            }
                        handledQuery = true;
                        }
                    // Query For Base Classes with certain properties
                    else if (IsQueryForBaseClasses (rcq))
                        {
                        Bentley.EC.Persistence.Query.RelatedCriterion crit = null;
                        if (stc2 is Bentley.EC.Persistence.Query.WhereCriteria)
                            {
                            FillQueryForBaseClassesBelongingToSchemas (preFilteredQueriedInstances, stc2, rcq);
                            handledQuery = true;
                            }
                        else if ((crit = stc2 as Bentley.EC.Persistence.Query.RelatedCriterion) != null)
                            {
                            FillQueryForBaseClassesWithProperties (preFilteredQueriedInstances, rcq, crit);
                            handledQuery = true;
                            }
                        }
                    }
                }

            // Both are filled through out parameters by the recognisers below;
            // derivedClassCriteria is used only when the first recogniser matches.
            Bentley.EC.Persistence.Query.ECInstanceIdExpression derivedClassCriteria = null;
            List<Bentley.EC.Persistence.Query.RelatedCriterion> propertyCriteria = null;

            // A Fill helper that returns false leaves handledQuery false. The full listing below
            // is then appended to whatever it already added, and everything is filtered by the
            // where criteria.
            if (!handledQuery && IsQueryForDerivedClassesWithCommonPropertyDisplayLabels (wcs, out derivedClassCriteria, out propertyCriteria))
                handledQuery = FillQueryForDerivedClassesWithCommonPropertyDisplayLabels(derivedClassCriteria, propertyCriteria, ref preFilteredQueriedInstances);
            else if (!handledQuery && IsQueryForClassThatMayHavePropertyExpressions (wcs, out propertyCriteria))
                handledQuery = FillQueryForClassesMatchingPropertyExpressions(propertyCriteria, ref preFilteredQueriedInstances);

            // Fallback: all non-relationship classes, in plain form from the workspace schemas and
            // in consolidated form from the supplemented schemas. MaxResults is not applied here;
            // the filtering below decides what is returned.
            if (!handledQuery)
                {
                // Return all the classes in all the schemas
                IECSchema[] schemas = Workspace.Schemas;
                foreach (IECSchema edSchema in schemas)
                    {
                    foreach (IECClass edClass in edSchema)
                        {
                        if (!(edClass is ECRelationshipClass)) // Need to handle RelationshipClasses specially because they're standalones
                            preFilteredQueriedInstances.Add (FillClassQueryResult (edClass, false));
                        }
                    }

                //Also include Classes in the supplemented schemas
                IECSchema[] suppSchemas = Workspace.SupplementedSchemas;
                foreach (IECSchema edSchema in suppSchemas)
                    {
                    foreach (IECClass edClass in edSchema)
                        {
                        if (!(edClass is ECRelationshipClass)) // Need to handle RelationshipClasses specially because they're standalones
                            preFilteredQueriedInstances.Add (FillClassQueryResult (edClass, true));
                        }
                    }
                }

            // Results keep the order in which they were collected, and every returned instance
            // passes through FilterECInstanceWithSelectCriteria with the query's select clause.
            EvaluationHelper eh = new EvaluationHelper();
            foreach (IECInstance queriedInstance in preFilteredQueriedInstances)
                {
                if (handledQuery ||
                    eh.EvaluateWhereCriteria (_metaSchemaECModel, queriedInstance, wcs)) //Only return IECInstances that pass our filtering when we couldn't properly handle the query
                    queryResults.Add (FilterECInstanceWithSelectCriteria (queriedInstance, scs));
                }
            return queryResults;
            }

        /// <summary>
        /// Walks all non-relationship classes, plain from workspace schemas and consolidated from
        /// supplemented schemas, adding those ClassSatisfiesPropertyCriteria accepts. A rejected
        /// class whose out flag comes back true aborts with false and leaves earlier additions in
        /// the list. True means the whole walk finished.
        /// </summary>
        private static bool FillQueryForClassesMatchingPropertyExpressions(List<Bentley.EC.Persistence.Query.RelatedCriterion> propertyCriteria, ref List<IECInstance> preFilteredQueriedInstances)
            {
            // Only holds the out argument; its starting value is always overwritten, because the
            // callee must assign an out parameter.
            bool passedPropertyCriteria = false;

            foreach (IECSchema edSchema in Workspace.Schemas)
                {
                foreach (IECClass edClass in edSchema)
                    {
                    if (!(edClass is IECRelationshipClass)) // Need to handle RelationshipClasses specially because they're standalones
                        {
                        if (ClassSatisfiesPropertyCriteria(edClass, out passedPropertyCriteria, propertyCriteria))
                            preFilteredQueriedInstances.Add(FillClassQueryResult(edClass, false));
                        else if (passedPropertyCriteria)
                            return false;
                        }
                    }
                }

            //Also include Classes in the supplemented schemas
            foreach (IECSchema edSchema in Workspace.SupplementedSchemas)
                {
                foreach (IECClass edClass in edSchema)
                    {
                    if (!(edClass is IECRelationshipClass)) // Need to handle RelationshipClasses specially because they're standalones
                        {
                        if (ClassSatisfiesPropertyCriteria(edClass, out passedPropertyCriteria, propertyCriteria))
                            preFilteredQueriedInstances.Add(FillClassQueryResult(edClass, true));
                        else if (passedPropertyCriteria)
                            return false;
                        }
                    }
                }
            return true;
            }

        /// <summary>
        /// For each id, finds every class whose direct base list contains the named class, across
        /// workspace and supplemented schemas, and keeps those that pass the property criteria.
        /// Relationship classes are not excluded here, and each kept class takes its consolidated
        /// flag from the id rather than from the list it came from. Ids whose schema or class is
        /// not found are skipped.
        /// </summary>
        private static bool FillQueryForDerivedClassesWithCommonPropertyDisplayLabels(Bentley.EC.Persistence.Query.ECInstanceIdExpression classCriteria, List<Bentley.EC.Persistence.Query.RelatedCriterion> propertyCriteria, ref List<IECInstance> preFilteredQueriedInstances)
            {
            string innerSchemaName, innerClassName, innerID;
            foreach (string s in classCriteria.InstanceIdSet)
                {
                InstanceIdWrapper.ParseInstanceID (s, out innerSchemaName, out innerClassName, out innerID);
                IECSchema ecSchemaQ = Workspace.GetSchemaFromWholeList (innerSchemaName);
                if (ecSchemaQ != null)
                    {
                    IECClass ecClassQ = ecSchemaQ[innerClassName];
                    if (ecClassQ != null)
                        {
                        List<IECClass> classesWithBase = new List<IECClass>();

                        // Direct children only: if C derives from B and B derives from A, an id
                        // naming A collects B but not C.
                        foreach (IECSchema schema in Workspace.Schemas)
                            foreach(IECClass curClass in schema)
                                if (ClassHasBaseClass(curClass, ecClassQ))
                                    classesWithBase.Add(curClass);

                        foreach (IECSchema schema in Workspace.SupplementedSchemas)
                            foreach(IECClass curClass in schema)
                                if (ClassHasBaseClass(curClass, ecClassQ))
                                    classesWithBase.Add(curClass);

                        foreach (IECClass curClass in classesWithBase)
                            {
                            bool passedPropertyCriteria = false;
                            // Same early exit as the property-expression helper: a rejected class
                            // with the out flag set ends the search with false, keeping the
                            // classes already added.
                            if (ClassSatisfiesPropertyCriteria(curClass, out passedPropertyCriteria, propertyCriteria))
                                preFilteredQueriedInstances.Add(FillClassQueryResult(curClass, InstanceIdWrapper.IsConsolidated (s)));
                            else if (passedPropertyCriteria)
                                return false;
                            }
                        }
                    }
                }
            return true;
            }

        /// <summary>
        /// Compares each of ecClass's immediate base classes with baseClass through
        /// ECClassHelper.AreEqual. Ancestors further up are not checked, and a class with no base
        /// classes returns false at once.
        /// </summary>
        private static bool ClassHasBaseClass(IECClass ecClass, IECClass baseClass)
            {
            if (!ecClass.HasBaseClasses)
                return false;
            foreach (IECClass curBaseClass in ecClass.BaseClasses)
                {
                if (ECClassHelper.AreEqual(baseClass, curBaseClass))
                    return true;
                }
            return false;
            }
        }
    }
