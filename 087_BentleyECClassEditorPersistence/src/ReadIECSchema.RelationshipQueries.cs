/*
 * Builds the relationship instances that link schema metadata in the class editor workspace:
 * classes to all, local and inherited properties, classes to base and derived classes,
 * relationship classes to their source and target definitions, supplemented schemas to
 * supplemental schemas, and custom attribute containers to custom attributes. Most relationships
 * have two entry points. A bulk overload walks every class of Workspace.Schemas and then
 * Workspace.SupplementedSchemas, builds every candidate, and keeps those that pass the where
 * criteria. An instance overload parses schema, class and a third name out of the given instance
 * id, and answers for that one instance in the given direction. SelectRelatedInstances walks a
 * tree of related-instance criteria, attaching the relationship instances it finds to an instance.
 */
using System.Collections;
using System.Collections.Generic;

using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Query;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;

namespace Bentley.EC.ClassEditor.Persistence
    {
    internal partial class ReadIECSchema
        {
        /// <summary>
        /// Answers the class-has-property relationship for one instance. If either the schema or
        /// the class named in the id is not found, the method returns an empty list, never null. In
        /// the forward direction, it builds one result per property from the class's default
        /// foreach enumeration. The inherited-property queries below filter that same enumeration
        /// for properties whose origin class is another class. In the other direction, it builds a
        /// single result from the class and the given instance.
        /// </summary>
        private static List<IECInstance> SelectClassHasProperty (IECInstance instance, RelatedInstanceDirection relationshipDirection)
            {
            string schemaName, className, propName;
            InstanceIdWrapper.ParseInstanceID(instance.InstanceId, out schemaName, out className, out propName);
            // The consolidated flag read from the id goes both to the schema lookup and to each
            // Fill call below, so the lookup and the results use the same flag.
            bool consolidated = InstanceIdWrapper.IsConsolidated (instance.InstanceId);

            List<IECInstance> queryResults = new List<IECInstance> ();

            // GetSchemaFromWorkspace receives the consolidated flag, so the same schema name can
            // resolve differently for consolidated and plain ids.
            IECSchema ecSchema = GetSchemaFromWorkspace(schemaName, consolidated);
            if (null == ecSchema)
                return (queryResults);

            IECClass ecClass = ecSchema[className];
            if (null == ecClass)
                return (queryResults);

            if (RelatedInstanceDirection.Forward == relationshipDirection)
                {
                foreach (IECProperty ecProp in ecClass)
                    {
                    queryResults.Add (FillClassHasPropertyQueryResult (ecClass, instance, ecProp, consolidated));
                    }
                }
            else
                {
                queryResults.Add (FillClassHasPropertyQueryResult (ecClass, instance, consolidated));
                }
            return (queryResults);
            }

        /// <summary>
        /// Lists every class-has-local-property link in the workspace and filters it. Each class
        /// contributes one candidate per property returned by GetEnumerator(false). The flag given
        /// to the Fill call is false for classes from Workspace.Schemas and true for those from
        /// Workspace.SupplementedSchemas. All candidates are built before any filtering, so cost
        /// grows with the total property count rather than with the number of matches.
        /// </summary>
        private static List<IECInstance> SelectClassHasLocalProperty (SelectCriteria selectCriteria, WhereCriteria whereCriteria)
            {
            List<IECInstance> queryResults = new List<IECInstance>();
            // Holds only the candidates that pass the where criteria; this list, not queryResults,
            // is returned.
            List<IECInstance> queryResults2 = new List<IECInstance>();
            
            foreach (IECSchema ecSchema in Workspace.Schemas)
            {
                foreach (IECClass ecClass in ecSchema)
                {
                    // The false argument is what separates this local-property enumeration from
                    // the plain foreach used for the all-property and inherited-property queries.
                    IEnumerator<IECProperty> propEnumerator = ecClass.GetEnumerator(false);
                    while (propEnumerator.MoveNext())
                        queryResults.Add(FillClassHasLocalPropertyQueryResult(ecClass, propEnumerator.Current, false));
                }
            }
            // Supplemented schemas get their own pass with the flag set to true. A class reachable
            // from both lists yields one candidate from each pass.
            foreach (IECSchema ecSchema in Workspace.SupplementedSchemas)
            {
                foreach (IECClass ecClass in ecSchema)
                {
                    IEnumerator<IECProperty> propEnumerator = ecClass.GetEnumerator(false);
                    while (propEnumerator.MoveNext())
                        queryResults.Add(FillClassHasLocalPropertyQueryResult(ecClass, propEnumerator.Current, true));
                }
            }
            // Each candidate is tested on its own with a null first argument. An empty workspace,
            // or criteria that match nothing, gives an empty list.
            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance instance in queryResults)
            {
                if (evaluationHelper.EvaluateWhereCriteria(null, instance, whereCriteria))
                    queryResults2.Add(instance);
            }
            return (queryResults2);
            }

        /// <summary>
        /// Uses the same resolution steps as SelectClassHasProperty, and returns an empty list if
        /// the schema or class is unknown. In the forward direction, it enumerates with
        /// GetEnumerator(false), so only the properties that enumeration yields produce results. In
        /// the other direction, it builds one result from the class and the given instance.
        /// </summary>
        private static List<IECInstance> SelectClassHasLocalProperty (IECInstance instance, RelatedInstanceDirection relationshipDirection)
            {
            string schemaName, className, propName;
            InstanceIdWrapper.ParseInstanceID(instance.InstanceId, out schemaName, out className, out propName);
            bool consolidated = InstanceIdWrapper.IsConsolidated (instance.InstanceId);

            List<IECInstance> queryResults = new List<IECInstance> ();

            IECSchema ecSchema = GetSchemaFromWorkspace(schemaName, consolidated);
            if (null == ecSchema)
                return (queryResults);

            IECClass ecClass = ecSchema[className];
            if (null == ecClass)
                return (queryResults);

            if (RelatedInstanceDirection.Forward == relationshipDirection)
                {
                IEnumerator<IECProperty> propEnumerator = ecClass.GetEnumerator (false);
                while (propEnumerator.MoveNext ())
                    {
                    queryResults.Add (FillClassHasLocalPropertyQueryResult (ecClass, instance, propEnumerator.Current, consolidated));
                    }
                }
            else
                {
                queryResults.Add (FillClassHasLocalPropertyQueryResult (ecClass, instance, consolidated));
                }
            return (queryResults);
            }
        /// <summary>
        /// Lists every class-has-inherited-property link. A property counts as inherited when
        /// ECClassHelper.AreEqual does not match its origin class to the class being walked. For
        /// example, if Pipe derives from Element and Element defines Name, walking Pipe gives
        /// origin Element, so a Pipe–Name candidate is made; walking Element makes none for Name.
        /// As in the other bulk queries, Schemas pass flag false, SupplementedSchemas pass true,
        /// and the where criteria filter runs last.
        /// </summary>
        private static List<IECInstance> SelectClassHasInheritedProperty(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
        {
            List<IECInstance> queryResults = new List<IECInstance>();
            List<IECInstance> queryResults2 = new List<IECInstance>();
            foreach (IECSchema ecSchema in Workspace.Schemas)
            {
                foreach (IECClass ecClass in ecSchema)
                {
                    foreach (IECProperty ecProp in ecClass)
                    {
                        // GetOriginClass is asked relative to the class being walked, so the same
                        // property can be inherited for a derived class and local for its
                        // declaring class.
                        if (!ECClassHelper.AreEqual(ECClassHelper.GetOriginClass(ecClass, ecProp), ecClass))
                            queryResults.Add(FillClassHasInheritedPropertyQueryResult(ecClass, ecProp, false));
                    }
                }
            }
            foreach (IECSchema ecSchema in Workspace.SupplementedSchemas)
            {
                foreach (IECClass ecClass in ecSchema)
                {
                    foreach (IECProperty ecProp in ecClass)
                    {
                        if (!ECClassHelper.AreEqual(ECClassHelper.GetOriginClass(ecClass, ecProp), ecClass))
                            queryResults.Add(FillClassHasInheritedPropertyQueryResult(ecClass, ecProp, true));
                    }
                }
            }

            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance instance in queryResults)
            {
                if (evaluationHelper.EvaluateWhereCriteria(null, instance, whereCriteria))
                    queryResults2.Add(instance);
            }

            return (queryResults2);
        }

        /// <summary>
        /// In the forward direction, applies the same origin-class test to each property of the
        /// resolved class. In the other direction, the property name parsed from the id selects one
        /// property. A single result is added only if that property's origin class differs from the
        /// class, so a property declared on the class itself yields an empty list.
        /// </summary>
        private static List<IECInstance> SelectClassHasInheritedProperty (IECInstance instance, RelatedInstanceDirection relationshipDirection)
            {
            string schemaName, className, propName;
            InstanceIdWrapper.ParseInstanceID(instance.InstanceId, out schemaName, out className, out propName);
            bool consolidated = InstanceIdWrapper.IsConsolidated (instance.InstanceId);

            List<IECInstance> queryResults = new List<IECInstance> ();

            IECSchema ecSchema = GetSchemaFromWorkspace(schemaName, consolidated);
            if (null == ecSchema)
                return (queryResults);

            IECClass ecClass = ecSchema[className];
            if (null == ecClass)
                return (queryResults);

            if (RelatedInstanceDirection.Forward == relationshipDirection)
                {
                foreach (IECProperty ecProp in ecClass)
                    {
                    if (!ECClassHelper.AreEqual (ECClassHelper.GetOriginClass (ecClass, ecProp), ecClass))
                        queryResults.Add (FillClassHasInheritedPropertyQueryResult (ecClass, instance, ecProp, consolidated));
                    }
                }
            else
                {
                // The third part of the same id is read as a property name and looked up on the
                // class it names.
                IECProperty ecProp = ecClass[propName];
                if (!ECClassHelper.AreEqual (ECClassHelper.GetOriginClass (ecClass, ecProp), ecClass))
                    queryResults.Add (FillClassHasInheritedPropertyQueryResult (ecClass, instance,  consolidated));
                }

            return (queryResults);
            }
        /// <summary>
        /// Lists every class-has-base-class link, one or more per pair of a class and one of its
        /// direct BaseClasses. The Fill call takes two flags: the first describes the base class
        /// side and the second the derived class side. The second flag is false for classes from
        /// Workspace.Schemas and true for those from Workspace.SupplementedSchemas.
        /// </summary>
        private static List<IECInstance> SelectClassHasBaseClass(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
        {
            List<IECInstance> queryResults = new List<IECInstance>();
            List<IECInstance> queryResults2 = new List<IECInstance>();
            foreach (IECSchema ecSchema in Workspace.Schemas)
            {
                foreach (IECClass ecClass in ecSchema)
                {
                    if (ecClass.HasBaseClasses)
                    {
                        foreach (IECClass eclass in ecClass.BaseClasses)
                        {
                            // A base class in the derived class's own schema takes the same flag
                            // as the derived side: false in this pass, true in the supplemented
                            // pass below.
                            if (eclass.Schema.FullName == ecClass.Schema.FullName)
                            {
                                queryResults.Add(FillClassHasBaseClassQueryResult(eclass, ecClass, false, false));
                            }
                            else
                            {
                                // For a base class from another schema, its schema full name is
                                // looked up in both workspace lists. Found in Schemas adds a
                                // result with base flag false (the negation of Schemacv). Found in
                                // SupplementedSchemas adds one with base flag true. A schema
                                // present in both lists therefore yields two results for the same
                                // pair.
                                bool Schemacv = false;
                                foreach (IECSchema schemasz in Workspace.Schemas)
                                {
                                    if (eclass.Schema.FullName == schemasz.FullName)
                                    {
                                        Schemacv = true;
                                    }
                                }

                                if (Schemacv)
                                {
                                    queryResults.Add(FillClassHasBaseClassQueryResult(eclass, ecClass, !Schemacv, false));
                                }

                                bool Schemapv = false;
                                foreach (IECSchema schemas3 in Workspace.SupplementedSchemas)
                                {
                                    if (eclass.Schema.FullName == schemas3.FullName)
                                    {
                                        Schemapv = true;
                                    }

                                }

                                if (Schemapv)
                                {
                                    queryResults.Add(FillClassHasBaseClassQueryResult(eclass, ecClass, Schemapv, false));
                                }

                                // Neither list holds the base class's schema; one result is still
                                // added, with the base flag false.
                                if ((!Schemacv && !Schemapv))
                                {
                                    queryResults.Add(FillClassHasBaseClassQueryResult(eclass, ecClass, false, false));
                                }
                            }
                        }
                    }
                }
            }
            // The same pass over supplemented schemas, with the derived side's flag set to true
            // throughout.
            foreach (IECSchema ecSchema in Workspace.SupplementedSchemas)
            {
                foreach (IECClass ecClass in ecSchema)
                {
                    if (ecClass.HasBaseClasses)
                    {
                        foreach (IECClass eclass in ecClass.BaseClasses)
                        {
                            if (eclass.Schema.FullName == ecClass.Schema.FullName)
                            {
                                queryResults.Add(FillClassHasBaseClassQueryResult(eclass, ecClass, true, true));
                            }
                            else
                            {
                                bool Schemacv = false;
                                foreach (IECSchema schemasz in Workspace.Schemas)
                                {
                                    if (eclass.Schema.FullName == schemasz.FullName)
                                    {
                                        Schemacv = true;
                                    }
                                }

                                if (Schemacv)
                                {
                                    queryResults.Add(FillClassHasBaseClassQueryResult(eclass, ecClass, !Schemacv, true));
                                }

                                bool Schemapv = false;
                                foreach (IECSchema schemas3 in Workspace.SupplementedSchemas)
                                {
                                    if (eclass.Schema.FullName == schemas3.FullName)
                                    {
                                        Schemapv = true;
                                    }

                                }

                                if (Schemapv)
                                {
                                    queryResults.Add(FillClassHasBaseClassQueryResult(eclass, ecClass, Schemapv, true));
                                }

                                if ((!Schemacv && !Schemapv))
                                {
                                    queryResults.Add(FillClassHasBaseClassQueryResult(eclass, ecClass, false, true));
                                }
                            }
                        }
                    }
                }
            }

            // Filtering runs only after both passes, so the where criteria can match on either
            // flag.
            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance instance in queryResults)
            {
                if (evaluationHelper.EvaluateWhereCriteria(null, instance, whereCriteria))
                    queryResults2.Add(instance);
            }

            return (queryResults2);
        }

        /// <summary>
        /// In the forward direction, the instance is the derived class. Each direct base class
        /// produces results by the same schema rules as the bulk overload, with consolidated as the
        /// derived side's flag. In the other direction, the instance is the base class and
        /// Workspace.FindDerivedClasses supplies the derived classes. The instance then moves to
        /// the first Fill argument, consolidated becomes the base side's flag, and the derived
        /// side's flag comes from the same list lookups.
        /// </summary>
        private static List<IECInstance> SelectClassHasBaseClass (IECInstance instance, RelatedInstanceDirection relationshipDirection)
            {
            string schemaName, className, propName;
            InstanceIdWrapper.ParseInstanceID(instance.InstanceId, out schemaName, out className, out propName);
            bool consolidated = InstanceIdWrapper.IsConsolidated (instance.InstanceId);

            List<IECInstance> queryResults = new List<IECInstance> ();

            IECSchema ecSchema = GetSchemaFromWorkspace(schemaName, consolidated);
            if (null == ecSchema)
                return (queryResults);

            IECClass ecClass = ecSchema[className];
            if (null == ecClass)
                return (queryResults);

            if (RelatedInstanceDirection.Forward == relationshipDirection)
            {
                if (ecClass.HasBaseClasses)
                {
                    foreach (IECClass eclass in ecClass.BaseClasses)
                    {
                        // A same-schema base class gets false for its own flag, whatever the
                        // consolidated value read from the id.
                        if (eclass.Schema.FullName == ecClass.Schema.FullName)
                        {
                            queryResults.Add(FillClassHasBaseClassQueryResult(eclass, instance, false, consolidated));
                        }
                        else
                        {
                            bool Schemacv = false;
                            foreach (IECSchema schemasz in Workspace.Schemas)
                            {
                                if (eclass.Schema.FullName == schemasz.FullName)
                                {
                                    Schemacv = true;
                                }
                            }

                            if (Schemacv)
                            {
                                queryResults.Add(FillClassHasBaseClassQueryResult(eclass, instance, !Schemacv, consolidated));
                            }

                            bool Schemapv = false;
                            foreach (IECSchema schemas3 in Workspace.SupplementedSchemas)
                            {
                                if (eclass.Schema.FullName == schemas3.FullName)
                                {
                                    // This lookup stops at the first match, while the Schemas
                                    // lookup above runs to the end; both only need a yes-or-no
                                    // answer.
                                    Schemapv = true; break;
                                }
                            }

                            if (Schemapv)
                            {
                                queryResults.Add(FillClassHasBaseClassQueryResult(eclass, instance, Schemapv, consolidated));
                            }

                            if ((!Schemacv && !Schemapv))
                            {
                                queryResults.Add(FillClassHasBaseClassQueryResult(eclass, instance, false, consolidated));
                            }

                        }
                    }
                }
            }
            else
            {
                // FindDerivedClasses returns an untyped ArrayList, so each entry is cast back to
                // IECClass before its schema is compared.
                ArrayList derivedClasses = Workspace.FindDerivedClasses(ecClass, true);
                foreach (object obj in derivedClasses)
                {
                    IECClass eclass = obj as IECClass;

                    if (eclass.Schema.FullName == ecClass.Schema.FullName)
                    {
                        // A derived class in the same schema gets false for its flag, while the
                        // base side keeps consolidated from the id.
                        queryResults.Add(FillClassHasBaseClassQueryResult(instance, eclass, consolidated, false));
                    }
                    else
                    {
                        bool Schemacv = false;
                        foreach (IECSchema schemasz in Workspace.Schemas)
                        {
                            if (eclass.Schema.FullName == schemasz.FullName)
                            {
                                Schemacv = true;
                            }
                        }

                        if (Schemacv)
                        {
                            // Found in Schemas means the derived flag is the negation of Schemacv,
                            // that is false; a supplemented match below adds a second result with
                            // true.
                            queryResults.Add(FillClassHasBaseClassQueryResult(instance, eclass, consolidated, !Schemacv));
                        }

                        bool Schemapv = false;
                        foreach (IECSchema schemas3 in Workspace.SupplementedSchemas)
                        {
                            if (eclass.Schema.FullName == schemas3.FullName)
                            {
                                Schemapv = true; break;
                            }
                        }

                        if (Schemapv)
                        {
                            queryResults.Add(FillClassHasBaseClassQueryResult(instance, eclass, consolidated, Schemapv));
                        }

                        if ((!Schemacv && !Schemapv))
                        {
                            queryResults.Add(FillClassHasBaseClassQueryResult(instance, eclass, consolidated, false));
                        }

                    }
                }


                }
            return (queryResults);
            }
        /// <summary>
        /// Lists the source and target definitions of every relationship class.
        /// GetRelationshipClasses supplies the candidates, and the as-cast skips any entry that is
        /// not an IECRelationshipClass. Each relationship class yields exactly two candidates, one
        /// with the MetaSchema class ECRelationshipSourceDef and one with ECRelationshipTargetDef.
        /// A workspace with 3 relationship classes across both lists gives 6 candidates before
        /// filtering.
        /// </summary>
        private static List<IECInstance> SelectRelationshipClassHasSourceTarget(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
        {
            List<IECInstance> queryResults = new List<IECInstance>();
            List<IECInstance> queryResults2 = new List<IECInstance>();
            foreach (IECSchema ecSchema in Workspace.Schemas)
            {
                foreach (IECClass ecClass in ecSchema.GetRelationshipClasses())
                {
                    IECRelationshipClass relClass = ecClass as IECRelationshipClass;
                    if (null != relClass)
                    {
                        queryResults.Add(FillRelationshipClassHasSourceTargetQueryResult(relClass, MetaSchema.Schema[@"ECRelationshipSourceDef"], false));
                        queryResults.Add(FillRelationshipClassHasSourceTargetQueryResult(relClass, MetaSchema.Schema[@"ECRelationshipTargetDef"], false));
                    }
                }
            }
            // The supplemented pass is identical except that the flag passed to the Fill call is
            // true.
            foreach (IECSchema ecSchema in Workspace.SupplementedSchemas)
            {
                foreach (IECClass ecClass in ecSchema.GetRelationshipClasses())
                {
                    IECRelationshipClass relClass = ecClass as IECRelationshipClass;
                    if (null != relClass)
                    {
                        queryResults.Add(FillRelationshipClassHasSourceTargetQueryResult(relClass, MetaSchema.Schema[@"ECRelationshipSourceDef"], true));
                        queryResults.Add(FillRelationshipClassHasSourceTargetQueryResult(relClass, MetaSchema.Schema[@"ECRelationshipTargetDef"], true));
                    }
                }

            }
            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance instance in queryResults)
            {
                if (evaluationHelper.EvaluateWhereCriteria(null, instance, whereCriteria))
                    queryResults2.Add(instance);
            }

            return (queryResults2);
        }

        /// <summary>
        /// Resolves the class named in the id, and returns an empty list unless it is a
        /// relationship class. In the forward direction, it adds two results, source definition
        /// then target definition, in that order. In the other direction, it adds one result from
        /// the relationship class and the given instance.
        /// </summary>
        private static List<IECInstance> SelectRelationshipClassHasSourceTarget (IECInstance instance, RelatedInstanceDirection relationshipDirection)
            {
            string schemaName, className, propName;
            InstanceIdWrapper.ParseInstanceID(instance.InstanceId, out schemaName, out className, out propName);
            bool consolidated = InstanceIdWrapper.IsConsolidated (instance.InstanceId);

            List<IECInstance> queryResults = new List<IECInstance> ();

            IECSchema ecSchema = GetSchemaFromWorkspace(schemaName, consolidated);
            if (null == ecSchema)
                return (queryResults);

            IECClass ecClass = ecSchema[className];
            if (null == ecClass)
                return (queryResults);

            IECRelationshipClass relClass = ecClass as IECRelationshipClass;
            if (null == relClass)
                return (queryResults);

            if (RelatedInstanceDirection.Forward == relationshipDirection)
                {
                queryResults.Add (FillRelationshipClassHasSourceTargetQueryResult (instance, relClass, MetaSchema.Schema[@"ECRelationshipSourceDef"], consolidated));
                queryResults.Add (FillRelationshipClassHasSourceTargetQueryResult (instance, relClass, MetaSchema.Schema[@"ECRelationshipTargetDef"], consolidated));
                }
            else
                {
                queryResults.Add (FillRelationshipClassHasSourceTargetQueryResult (relClass, instance, consolidated));
                }
            return (queryResults);
            }

        /// <summary>
        /// Lists, for every supplemented schema, one link per supplemental schema recorded in its
        /// CV entry. The entry is found by the supplemented schema's full name. No flag is passed
        /// here, because only Workspace.SupplementedSchemas take part.
        /// </summary>
        private static IEnumerable<IECInstance> SelectSupplementedSchemaHasSupplementalSchema(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
        {
            List<IECInstance> queryResults = new List<IECInstance>();
            List<IECInstance> queryResults2 = new List<IECInstance>();
            foreach (IECSchema ecSchema in Workspace.SupplementedSchemas)
            {
                // The CV entry is keyed by the primary schema's full name; its
                // SupplementalSchemasEntries provide the schema on the other end of each link.
                ECClassEditorWorkspace.CVEntry cventry = Workspace.GetCVEntryfromCVListByPrimarySchemaFullName(ecSchema.FullName);
                foreach (ECClassEditorWorkspace.Entry entry in cventry.SupplementalSchemasEntries)
                {
                    queryResults.Add(FillSupplementedSchemaHasSupplementalSchemaQueryResult(ecSchema, entry.ECSchema));
                }
            }
            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance instance in queryResults)
            {
                if (evaluationHelper.EvaluateWhereCriteria(null, instance, whereCriteria))
                    queryResults2.Add(instance);
            }

            return (queryResults2);
        }

        /// <summary>
        /// Only consolidated ids take part: an unconsolidated id returns an empty list at once. The
        /// schema name from the id is used as a primary schema full name to find the CV entry. The
        /// primary schema is taken from that entry, not from GetSchemaFromWorkspace. In the forward
        /// direction, the method yields one result per supplemental entry. In the other direction,
        /// it yields one result with the primary schema in the position the bulk overload gives
        /// each supplemented schema.
        /// </summary>
        private static IList<IECInstance> SelectSupplementedSchemaHasSupplementalSchema (IECInstance instance, RelatedInstanceDirection relationshipDirection)
            {
            string schemaName, className, propName;
            InstanceIdWrapper.ParseInstanceID(instance.InstanceId, out schemaName, out className, out propName);
            bool consolidated = InstanceIdWrapper.IsConsolidated (instance.InstanceId);
            ECClassEditorWorkspace.CVEntry cventry;
            List<IECInstance> queryResults = new List<IECInstance> ();

            if (!consolidated)
                return (queryResults);

            cventry = Workspace.GetCVEntryfromCVListByPrimarySchemaFullName(schemaName);

            IECSchema ecSchema = cventry.PrimarySchemaEntry.ECSchema;
            if (null == ecSchema)
                return (queryResults);

            if (RelatedInstanceDirection.Forward == relationshipDirection)
            {
                foreach (ECClassEditorWorkspace.Entry entry in cventry.SupplementalSchemasEntries)
                {
                    queryResults.Add(FillSupplementedSchemaHasSupplementalSchemaQueryResult(instance, entry.ECSchema));
                }
            }
            else
                {
                queryResults.Add (FillSupplementedSchemaHasSupplementalSchemaQueryResult (ecSchema, instance));
                }
            return (queryResults);
            }

        /// <summary>
        /// Builds container-has-custom-attribute relationship instances for the container named by
        /// the id's third part. Consolidated ids read custom attributes through
        /// GetSupplementedCustomAttributes, and other ids through
        /// GetNonSupplementedCustomAttributes. Both calls pass a null count and the
        /// showBaseCustomAttributes flag. The given instance is the source of each result, and each
        /// fetched attribute is its target.
        /// </summary>
        private static IList<IECInstance> SelectCustomAttributeContainerHasCustomAttribute (IECInstance instance, RelatedInstanceDirection relationshipDirection, bool showBaseCustomAttributes)
            {
            string schemaName, className, containerName;
            InstanceIdWrapper.ParseInstanceID(instance.InstanceId, out schemaName, out className, out containerName);
            bool consolidated = InstanceIdWrapper.IsConsolidated(instance.InstanceId);
            IList<IECInstance> iecInstances = null;

            if (consolidated)
            {
                iecInstances = GetSupplementedCustomAttributes
                (schemaName,
                className,
                containerName,
                null, // do not apply a count
                showBaseCustomAttributes
                );
            }
            else
            {
                iecInstances = GetNonSupplementedCustomAttributes(schemaName, className, containerName, null, showBaseCustomAttributes);
            }

            IList<IECInstance> instances = new List<IECInstance>();
            // The same flag that chose whether base custom attributes were fetched also picks the
            // MetaSchema relationship class, so a local-only fetch is labeled with the local
            // relationship.
            string caContainerHasCaID = showBaseCustomAttributes ? "CustomAttributeContainerHasCustomAttribute" : "CustomAttributeContainerHasLocalCustomAttribute";
            
            IECRelationshipClass clas = MetaSchema.Schema.GetClass(caContainerHasCaID) as IECRelationshipClass;
            foreach (IECInstance target in iecInstances)
            {
                IECRelationshipInstance relInstance;
                relInstance = clas.CreateInstance() as IECRelationshipInstance;
                relInstance.Source = instance;
                relInstance.Target = target;
                // The relationship id joins the source and target ids with a plus sign. For
                // example, source id A and target id B give A+B.
                relInstance.InstanceId = instance.InstanceId + "+" + target.InstanceId;
                instances.Add(relInstance);
            }
            return (instances);
            }
        /// <summary>
        /// Attaches relationship instances to ecInstance for each related-instance criterion, then
        /// descends into nested criteria. A criterion is skipped when the relationship class's end
        /// on ecInstance's side (Source in the forward direction, Target otherwise) does not
        /// support ecInstance's class. SelectRelationshipInstances then supplies candidates, and
        /// only those whose matching end has ecInstance's id are added. Each recursive call uses
        /// the criterion's child list, so depth is bounded by the nesting of the criteria and ends
        /// at a level whose child list is empty.
        /// </summary>
        private static void SelectRelatedInstances (List<RelatedInstanceSelectCriteria> relatedInstanceSelectCriteriaList, IECInstance ecInstance)
            {
            ICollection<IECInstance> relatedInstances;
            IECRelationshipInstance startRelationshipInstance;
            IECRelationshipInstanceCollection relInstances;
            ICollection<IECInstance> relatedInstances2;
            IECRelationshipInstance endRelationshipInstance;
            IECRelationshipInstanceCollection relInstances2;

            foreach (RelatedInstanceSelectCriteria relatedInstanceSelectCriteria in relatedInstanceSelectCriteriaList)
                {
                if (RelatedInstanceDirection.Forward == relatedInstanceSelectCriteria.RelatedClassSpecifier.RelatedDirection)
                    {
                    if (!relatedInstanceSelectCriteria.RelatedClassSpecifier.RelationshipClass.Source.SupportsClass (ecInstance.ClassDefinition))
                        {
                        continue;
                        }
                    // The relationship class and direction come from the same criterion whose
                    // Source constraint was just checked.
                    relatedInstances = SelectRelationshipInstances(
                        relatedInstanceSelectCriteria.RelatedClassSpecifier.RelationshipClass,
                        relatedInstanceSelectCriteria.RelatedClassSpecifier.RelatedDirection,
                        ecInstance);
                    foreach (IECInstance instance in relatedInstances)
                        {
                        startRelationshipInstance = instance as IECRelationshipInstance;
                        // Ids are compared rather than object references, so an end that is a
                        // different object with ecInstance's id still counts.
                        if (startRelationshipInstance.Source.InstanceId == ecInstance.InstanceId)
                            {
                            // The method returns nothing; the result lives in the relationship
                            // collection that ecInstance hands out, which grows with each match.
                            relInstances = ecInstance.GetRelationshipInstances();
                            relInstances.Add(startRelationshipInstance);
                            }
                        if (relatedInstanceSelectCriteria.SelectedRelatedInstances.Count > 0)
                            {
                            // Nested criteria run on both ends of every candidate, whether or not
                            // the id check above passed. When it did pass, one of those ends
                            // carries ecInstance's id.
                            SelectRelatedInstances(relatedInstanceSelectCriteria.SelectedRelatedInstances, (instance as IECRelationshipInstance).Source);
                            SelectRelatedInstances(relatedInstanceSelectCriteria.SelectedRelatedInstances, (instance as IECRelationshipInstance).Target);
                            }
                        }
                    }
                    else
                    {
                    // This branch mirrors the forward case, using the relationship's Target
                    // constraint and Target id.
                    if (!relatedInstanceSelectCriteria.RelatedClassSpecifier.RelationshipClass.Target.SupportsClass (ecInstance.ClassDefinition))
                        {
                        continue;
                    }
                    relatedInstances2 = SelectRelationshipInstances(
                        relatedInstanceSelectCriteria.RelatedClassSpecifier.RelationshipClass,
                        relatedInstanceSelectCriteria.RelatedClassSpecifier.RelatedDirection,
                        ecInstance);
                    foreach (IECInstance instance in relatedInstances2)
                        {
                        endRelationshipInstance = instance as IECRelationshipInstance;
                        if (endRelationshipInstance.Target.InstanceId == ecInstance.InstanceId)
                            {
                            relInstances2 = ecInstance.GetRelationshipInstances();
                            relInstances2.Add(endRelationshipInstance);
                            }
                        // As in the forward branch, both ends are visited with the child criteria
                        // list.
                        if (relatedInstanceSelectCriteria.SelectedRelatedInstances.Count > 0)
                            {
                            SelectRelatedInstances(relatedInstanceSelectCriteria.SelectedRelatedInstances, (instance as IECRelationshipInstance).Source);
                            SelectRelatedInstances(relatedInstanceSelectCriteria.SelectedRelatedInstances, (instance as IECRelationshipInstance).Target);
                            }
                        }
                    }
                }
            }
        }
    }
