/*
 * Exposes the schemas of a class editor workspace as instances of a fixed meta schema, and writes
 * edits made to those instances back into the live schema, class, property, constraint and custom
 * attribute objects. Queries go through ReadIECSchema. Commits walk a ChangeSet in New, Modified
 * and Deleted passes, commit related instances first, dispatch each instance by its meta class
 * name, and mirror consolidated ids into supplemental schemas. The static m_connection is set only
 * while CommitChangeSet runs, and the static schema factory is captured in EventCallback, so
 * creating classes or properties needs that event to have run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using Bentley.Collections;
using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Operations;
using Bentley.EC.Persistence.Query;
using Bentley.EC.Plugin;
using Bentley.Exceptions;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Standards;
using Bentley.ECObjects.UI;
using Bentley.ECObjects.XML;
using Bentley.ECSystem;
using Bentley.ECSystem.Extensibility;
using Bentley.ECSystem.Operations;
using Bentley.ECSystem.Repository;
using Bentley.ECSystem.Session;

namespace Bentley.EC.ClassEditor.Persistence
{
    /// <summary>
    /// The custom persistence provider that allows the service to interact with type metadata in a Class Editor EC workspace.
    /// </summary>
    [ECExtension]
    public class ECPersistenceProvider : PersistenceProvider, IEventHookHandler
    {   
        //Event Handlers
        private ClassEditorEventHandler _schemaAdded;
        /// <summary>
        /// The three handler delegates are created once per provider in the constructor and kept in
        /// fields, so EventCallback subscribes these same delegate objects to the workspace events
        /// each time it attaches.
        /// </summary>
        private ClassEditorEventHandler _normalSchemaRemoved;
        private ClassEditorEventHandler _supplementedSchemaRemoved;

        /// <summary>
        /// Static, so every provider instance shares it. CommitChangeSet stores the active
        /// connection here before processing and sets it back to null afterwards.
        /// UpdateConstraintClasses, the base class lookup for new classes and the AddMissing
        /// helpers read its Session, so they only work while a commit is running.
        /// </summary>
        private static RepositoryConnection m_connection;
        /// <summary>
        /// Static factory returned by SchemaFactory and used to create classes and properties.
        /// EventCallback copies it from the workspace when a connection-open event arrives. Before
        /// that it holds null, and a CreateClass or CreateProperty call through it would throw a
        /// NullReferenceException.
        /// </summary>
        private static IECSchemaFactory m_schemaFactory;
        /// <summary>
        /// Static guard for SetTypeConverters. Once it is true, later GetSchema calls in the same
        /// application domain return the meta schema without decorating its properties again.
        /// </summary>
        private static bool bTypeConvertersAdded;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ECPersistenceProvider"/> class.
        /// </summary>
        public ECPersistenceProvider()        
        {
            // Each delegate wraps one private event method. The workspace events are attached to
            // these delegates in EventCallback, not here.
            _schemaAdded = new ClassEditorEventHandler(OnSchemaAdded);
            _normalSchemaRemoved = new ClassEditorEventHandler(OnNormalSchemaRemoved);
            _supplementedSchemaRemoved = new ClassEditorEventHandler(OnSupplementedSchemaRemoved);

            // Filter exposed through ApplicationTypes. It holds the repository event application
            // that EventCallback handles and the class editor application name that
            // RaiseChangeSetCommittedEvent triggers with.
            appTypes = new string[]{RepositoryEvent.APPLICATION, "Bentley.EC.ClassEditor"};
        }
        #endregion

        //Used to format the names of the classes and properties with schema names for the user's display
        public static String FormatClassFullName(IECClass ecClass)
        {
            // Builds the display name from the schema full name, a backslash and the class name,
            // so class Valve in schema S gives S\Valve. A class not attached to any schema yields
            // just its own name.
            if (ecClass.Schema == null)
            {
                return ecClass.Name;
            }
            return ecClass.Schema.FullName + "\\" + ecClass.Name;
        }

        public static string FormatPropertyFullName(IECClass ecClass, IECProperty property)
        {
            // Appends a backslash and the property name to the result of FormatClassFullName, so
            // property Diameter of Valve in S becomes S\Valve\Diameter.
            return FormatClassFullName(ecClass) + "\\" + property.Name;
        }


        private IECSchemaFactory SchemaFactory
        {
            get
            {
                // Returns the shared static factory; m_schemaFactory explains when it is set.
                return m_schemaFactory;
            }
        }

        /// <summary>
        /// Should return uniquely Identifier that defines the underlying technoloogy.
        /// </summary>
        /// <param name="session">The ECSession.</param>
        /// <returns>The Identifier.</returns>
        public override ECPluginIdentifier GetECPluginIdentifier(ECSession session)
        {
            // The display name is localized to the session UI culture, or to the thread's current
            // UI culture when no session is given. The plugin id string is the same literal every
            // other method compares against connection.RepositoryIdentifier.ECPluginID to decide
            // whether a connection belongs to this provider.
            CultureInfo culture = (session == null) ? CultureInfo.CurrentUICulture : session.UICulture;
            return new ECPluginIdentifier("Bentley.EC.ClassEditor.ECPlugin", Resources.LocalizedStrings.GetString("ECSchemaPersistenceProvider", culture));
        }

        /// <summary>
        /// Executes the query.
        /// </summary>
        /// <param name="connection">The repository connection on which the query execution should be performed.</param>
        /// <param name="query">The query.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="loadModifiers">The load modifiers.</param>
        /// <param name="extendedParameters">The extended parameters given to the PersistenceManager to support provider specific options</param>
        /// <returns></returns>
        public override QueryResults ExecuteQuery (RepositoryConnection connection, ECQuery query, int pageSize, LoadModifiers loadModifiers, IExtendedParameters extendedParameters)
        {
            // Argument checks come before the plugin test, so a null connection or query throws
            // even when the connection belongs to another plugin.
            if (connection == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("connection"));
            }

            if (query == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("query"));
            }

            // A connection owned by another plugin gets null, not an empty QueryResults. Callers
            // must test the result for null, as AddMissingClassToSupplementalSchema does.
            if (connection.RepositoryIdentifier.ECPluginID != "Bentley.EC.ClassEditor.ECPlugin")
            {
                return null;
            }

            List<IECInstance> instancesInQuery = new List<IECInstance>();

            // The workspace is kept in the session under a fixed key. The as-cast gives null when
            // the entry is absent or has another type.
            ECClassEditorWorkspace workspace = connection.Session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            IECModel metaSchemaECModel = new MetaSchemaECModel(connection);

            // ReadIECSchema is set up through static calls with this workspace and a meta schema
            // model built over the connection. This happens before its ExecuteQuery, so each query
            // reinitializes it for the connection in hand.
            ReadIECSchema.Initialize(workspace, metaSchemaECModel);

            // ReadIECSchema turns the query into meta schema instances describing the workspace's
            // schemas, classes, properties and attributes.
            instancesInQuery.AddRange(ReadIECSchema.ExecuteQuery(query));

            // Every instance from ReadIECSchema is copied into this second list unchanged; none is
            // dropped.
            List<IECInstance> filteredInstancesInQuery = new List<IECInstance>();

            foreach (IECInstance ecInstance in instancesInQuery)
            {
                filteredInstancesInQuery.Add(ecInstance);
            }

            // The total count is the list size, and the cursor walks the in-memory list forward.
            // ExecuteOperations passes a page size of -1, and the AddMissing helpers pass
            // int.MaxValue.
            return new QueryResults(connection, filteredInstancesInQuery.Count, pageSize, new ForwardCursorDataSupplier<IECInstance>(filteredInstancesInQuery), query);
        }

        /// <summary>
        /// Gets the schema names supported by this provider.
        /// </summary>
        /// <returns>
        /// An array of schema names supported by this provider.
        /// </returns>
        public override string [] GetLocalSchemaNames (RepositoryConnection connection)
        {
            if (connection == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("connection"));
            }

            // For a connection of another plugin this method returns a null array rather than an
            // empty one.
            if (connection.RepositoryIdentifier.ECPluginID != "Bentley.EC.ClassEditor.ECPlugin")
            {
                return null;
            }

            // The provider offers exactly one schema, the meta schema at version 1.0.
            // ExecuteOperations relies on this single name to reject instances of any other
            // schema.
            return new string [] {ECObjects.ECObjects.FormatFullSchemaName ("MetaSchema", 1, 0)};
        }

        /// <summary>
        /// Get ECSchema by full name.
        /// </summary>
        /// <param name="connection">The connection that we are dealing with.</param>
        /// <param name="schemaFullName">Full name of the schema that should be loaded.</param>
        /// <returns> Schema object, null if schema is not supported by this provider</returns>
        public override IECSchema GetSchema (RepositoryConnection connection , string schemaFullName)
        {
            if (connection == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("connection"));
            }

            // An empty name is reported as ArgumentNullException, the same as null.
            if (String.IsNullOrEmpty(schemaFullName))
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("schemaFullName"));
            }

            // Only the full name of meta schema 1.0 is served. Any other name, including another
            // version of the meta schema, returns null.
            if (schemaFullName == ECObjects.ECObjects.FormatFullSchemaName ("MetaSchema", 1, 0))
            {
                IECSchema returnSchema = MetaSchema.Schema;

                //Create an attribute on each IECClass and IECProperty to hold what type editor and type converter should be associated
                //with the class or property when it is displayed in the ECPropertyPane
                if (returnSchema != null)
                {
                    // SetTypeConverters adds validators and extended types to the meta schema's
                    // properties for the property pane. Its static guard makes this happen on the
                    // first call only.
                    this.SetTypeConverters(returnSchema);
                }
                return returnSchema;
            }
            return null;
        }

        /// <summary>
        /// Persists changes contained in a change set (has to be derived from ChangeSet base class).
        /// </summary>
        /// <param name="connection">The connection that we are dealing with.</param>
        /// <param name="changeSet">The set of changes that need to be persisted to the underlying store.</param>
        /// <param name="comments">User provided comments documenting the changes.</param>
        /// <param name="writeModifiers">The write modifiers</param>
        /// <param name="preCommitSequence">The sequence of operations that need to be finished before the changeSet can be applied.</param>
        /// <param name="postCommitSequence">The sequence of operations that need to be finished after the changeSet has been applied.</param>
        /// <param name="batchExecutionController">An execution controller which will be feeded during batch execution of the commit.</param>
        /// <param name="extendedParameters"></param>
        public override void CommitChangeSet (
            RepositoryConnection connection,
            ChangeSet changeSet,
            string comments,
            WriteModifiers writeModifiers,
            IList <ECOperation> preCommitSequence,
            IList <ECOperation> postCommitSequence,
            BatchExecutionController <IECInstance> batchExecutionController,
            IExtendedParameters extendedParameters )
        {
            // Null checks run before the plugin id test, so a null argument throws even for
            // another plugin's connection.
            if (connection == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("connection"));
            }

            if (changeSet == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("changeSet"));
            }


            if (batchExecutionController == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("batchExecutionController"));
            }

            // Change sets for connections of other plugins are ignored without any error.
            if (connection.RepositoryIdentifier.ECPluginID != "Bentley.EC.ClassEditor.ECPlugin")
            {
                return;
            }

            // The connection is published in the static field for helpers that need its session.
            // These include UpdateConstraintClasses and the AddMissing methods, which start nested
            // commits through ProcessCommitChangeSet.
            m_connection = connection;
            // The using block scopes the IgnoreExceptions(true) configuration to the processing
            // call and ends it when that call exits, whether normally or through an exception.
            using (ExceptionPolicyConfiguration.IgnoreExceptions(true))
            {
                ProcessCommitChangeSet(connection, changeSet, extendedParameters);
            }

            m_connection = null;
        }

        /// <summary>
        /// Reads option flags from extendedParameters and commits the change set in three state
        /// passes. It then refreshes supplemented schemas when custom attributes changed and,
        /// unless suppressed, prepares a change set copy for the caller and serializes schemas. The
        /// AddMissing helpers also call this method directly with null parameters, so all flags
        /// keep their defaults in those nested commits.
        /// </summary>
        private void ProcessCommitChangeSet(RepositoryConnection connection, ChangeSet changeSet, IExtendedParameters extendedParameters)
        {
            // All four options default to false when extendedParameters is null or lacks the key.
            bool suppressCommitEvent = false;
            bool supressLog = false;
            bool CommitEventBeRaisedByCaller = false;
            bool avoidRename = false;
            if (extendedParameters != null)
            {
                try
                {
                    // Keys are matched exactly and case-sensitively, including the single-p
                    // spellings supressCommitEvent and supressLog; unknown keys are ignored.
                    // Convert.ToBoolean with the invariant culture accepts a bool, or the text
                    // True or False in any letter case, so the string true sets the flag.
                    foreach (KeyValuePair<string, object> parameterPair in extendedParameters)
                    {
                        switch (parameterPair.Key)
                        {
                            case "supressCommitEvent":
                                suppressCommitEvent = Convert.ToBoolean(parameterPair.Value, CultureInfo.InvariantCulture);
                                break;
                            case "supressLog":
                                supressLog = Convert.ToBoolean(parameterPair.Value, CultureInfo.InvariantCulture);
                                break;
                            case "CommitEventBeRaisedByCaller":
                                CommitEventBeRaisedByCaller = Convert.ToBoolean(parameterPair.Value, CultureInfo.InvariantCulture);
                                break;
                            case "AvoidRenameCommit":
                                avoidRename = Convert.ToBoolean(parameterPair.Value, CultureInfo.InvariantCulture);
                                break;

                        }

                    }
                }
                catch (System.Exception ex)
                {
                    // The try wraps the whole loop, so a value that cannot be converted ends it
                    // and the pairs after it are not read. The commit then continues with the
                    // flags gathered so far.
                    Trace.WriteLine(ex.Message);
                }
            }

            try
            {
                // One tracker spans all three passes. An instance already committed, for example
                // one reached recursively through a relationship, is skipped when it is met again.
                ProcessedInstanceTracker instanceTracker = new ProcessedInstanceTracker();

                ECSession ecsesson = connection.Session;
                ECClassEditorWorkspace workspace = ecsesson["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

                bool updateIndexing = false;

                // The passes run New, then Modified, then Deleted. Within each pass
                // ProcessECInstance commits only instances whose state equals that pass, so
                // additions are applied before modifications and deletions come last.
                this.ProcessChangeSet(changeSet, ChangeSetElementState.New, supressLog, updateIndexing, avoidRename, instanceTracker, workspace);
                this.ProcessChangeSet(changeSet, ChangeSetElementState.Modified, supressLog, updateIndexing, avoidRename, instanceTracker, workspace);
                this.ProcessChangeSet(changeSet, ChangeSetElementState.Deleted, supressLog, updateIndexing, avoidRename, instanceTracker, workspace);

                if (updateIndexing)
                {
                    workspace.UpdateDerivedClassIndex();
                }

                // A second walk over every change set entry, whatever its state, collects the
                // classes whose custom attributes changed.
                IEnumerator enChangeSetInstances = changeSet.GetEnumerator();
                bool customAttributeAffected = false;
                IECClass affectedClass = null;

                List<IECClass> affectedClasses = new List<IECClass>();

                while (enChangeSetInstances.MoveNext())
                {
                    IECInstance ecInstance = enChangeSetInstances.Current as IECInstance;
                    // Only entries whose id the wrapper recognises as a custom attribute id count.
                    // The id is split into holder schema, class and property names, and the holder
                    // class is looked up through the whole schema list.
                    if (ecInstance.InstanceId != null && InstanceIdWrapper.IsCustomAttribute(ecInstance.InstanceId))
                    {
                        customAttributeAffected = true;
                        string strSchemaName = "";
                        string strClassName = "";
                        string strPropertyName = "";

                        InstanceIdWrapper.ParseInstanceID(ecInstance.InstanceId, out strSchemaName, out strClassName, out strPropertyName);
                        IECSchema schema = null;
                        // The schema is found by the name taken from the id; an unknown schema
                        // leaves the class lookup out for this entry.
                        schema = workspace.GetSchemaFromWholeList(strSchemaName);
                        if (schema != null)
                        {
                            affectedClass = schema.GetClass(strClassName);
                        }
                        if (affectedClass != null)
                        {
                            // Each affected class is listed once, even when several of its
                            // attributes changed.
                            if (!affectedClasses.Contains(affectedClass))
                            {
                                affectedClasses.Add(affectedClass);
                            }
                        }
                    }
                }
                // When classes are known, supplemented schemas are rebuilt for those classes only.
                // When custom attributes changed but no holder class was resolved, null is passed
                // and every supplemented schema is updated without a class restriction.
                if (customAttributeAffected)
                {
                    if (affectedClasses.Count > 0)
                    {
                        this.UpdateAllSupplementedSchema(workspace, affectedClasses.ToArray());
                    }
                    else
                    {
                        this.UpdateAllSupplementedSchema(workspace, null);
                    }
                }

                #region Raising Events

                // When the commit event is suppressed, both the change set copy for the caller and
                // the schema serialization below are skipped.
                if (!suppressCommitEvent)
                {
                    // With CommitEventBeRaisedByCaller, a deep copy of the change set is made by
                    // writing it to XML in memory and reading it back into a new ChangeSet. The
                    // copy is handed to the caller through extendedParameters under ChangeSetCopy,
                    // together with updateIndexing.
                    if (CommitEventBeRaisedByCaller)
                    {
                        MemoryStream mStreamChangeSetCopy = new MemoryStream();

                        // CloseOutput false keeps the memory stream open when the writer is
                        // closed, so the stream can be rewound and read. Fragment conformance and
                        // no XML declaration let the change set be written as a bare fragment.
                        XmlWriterSettings xws = new XmlWriterSettings();
                        xws.CloseOutput = false;
                        xws.ConformanceLevel = ConformanceLevel.Fragment;
                        xws.OmitXmlDeclaration = true;

                        XmlWriter xwChangeSetCopy = XmlWriter.Create(mStreamChangeSetCopy, xws);
                        changeSet.WriteXml(xwChangeSetCopy, ExtendedParameters.Create());
                        xwChangeSetCopy.Flush();
                        xwChangeSetCopy.Close();
                        // The stream is rewound to its start so the reader sees everything that
                        // was written.
                        mStreamChangeSetCopy.Seek(0, SeekOrigin.Begin);

                        XmlReader xrChangeSetCopy = XmlReader.Create(mStreamChangeSetCopy);

                        ChangeSet changeSetCopy = new ChangeSet(true);
                        changeSetCopy.ReadXml(xrChangeSetCopy, ExtendedParameters.Create());

                        xrChangeSetCopy.Close();
                        mStreamChangeSetCopy.Close();

                        // A copy left under ChangeSetCopy by an earlier commit is removed and
                        // disposed before the new one is stored. Repeated commits that reuse the
                        // same parameter set therefore do not keep old copies alive.
                        if (extendedParameters.ContainsKey("ChangeSetCopy"))
                        {
                            ChangeSet oldChangeSet = (ChangeSet)extendedParameters["ChangeSetCopy"];
                            extendedParameters.Remove("ChangeSetCopy");
                            oldChangeSet.Dispose();
                        }
                        extendedParameters.Add("ChangeSetCopy", changeSetCopy);
                        // The updateIndexing entry is likewise removed first and then added with
                        // the current value.
                        if (extendedParameters.ContainsKey("updateIndexing"))
                        {
                            extendedParameters.Remove("updateIndexing");
                        }
                        extendedParameters.Add("updateIndexing", updateIndexing);
                    }

                    // serialize schemas.
                    ConnectionFieldInfo connectionField = connection.ConnectionInfo.GetField("SerializeSchemaOnEveryCommit");
                    // Serialization is controlled by the SerializeSchemaOnEveryCommit connection
                    // field and runs only when its value is exactly the lowercase text true. Every
                    // workspace schema except the meta schema is passed to serializeSchema, which
                    // writes only schemas carrying a FileInfo attribute.
                    if (connectionField.Value == "true")
                    {
                        foreach (IECSchema schema in workspace.Schemas)
                        {
                            if (schema.FullName != MetaSchema.Schema.FullName)
                            {
                                serializeSchema(schema);
                            }
                        }
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                // Failures are traced and rethrown with a bare throw, so callers see the exception
                // with its stack intact.
                Trace.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Saves one schema into the directory named by its FileInfo custom attribute and returns
        /// the locater's result. A schema without FileInfo is not saved, and false is returned.
        /// </summary>
        private static bool serializeSchema(IECSchema ecSchema)
        {
            if (ecSchema == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException("ecSchema"));
            }

            string strDir = null;
            bool bWasSaved = false;

            // FileInfo supplies the target directory through its Directory value.
            IECInstance ecInstanceFileInfo = ecSchema.GetCustomAttributes("FileInfo");

            if (ecInstanceFileInfo != null)
            {                
                strDir = ecInstanceFileInfo["Directory"].StringValue;

                // FileInfo is detached while the schema is saved and put back in the finally
                // block, so the in-memory schema keeps the attribute whether or not SaveSchema
                // throws.
                ecSchema.RemoveCustomAttribute("FileInfo");

                try
                {
                    // The schema locater is taken from the ECSchemaManager singleton by its
                    // registered key, and that locater writes the schema into strDir.
                    bWasSaved = ECObjects.Schema.ECSchemaManager.GetInstance().SchemaLocaters["{819795AF-BCAC-460b-A520-D6FC177C7B79}"].SaveSchema(ecSchema, strDir);
                }
                finally
                {
                    ecSchema.SetCustomAttribute(ecInstanceFileInfo);
                }
            }

            return bWasSaved;
        }


        /// <summary>
        /// Executes the operations for the given query.
        /// </summary>
        /// <param name="connection">The repository connection on which the query should be performed.</param>
        /// <param name="query">The query.</param>
        /// <param name="comments">Comments for the commit.</param>
        /// <param name="operationSequence">The operation sequence.</param>
        /// <param name="loadModifiers">The load modifiers.</param>
        /// <param name="writeModifiers">The write modifiers.</param>
        /// <param name="batchExecutionController"></param>        
        /// <param name="extendedParameters"></param>                
        public override void ExecuteOperations (
            RepositoryConnection connection,
            ECQuery query,
            string comments,
            IList <ECOperation> operationSequence,
            LoadModifiers loadModifiers,
            WriteModifiers writeModifiers,
            BatchExecutionController <IECInstance> batchExecutionController,
            IExtendedParameters extendedParameters )
        {
            // Connections of other plugins are ignored. RefreshPropertyValueKeysOperation and
            // UpdateCalculatedECPropertyReferencesOperation are not applied to instances; they are
            // taken out of the sequence and run directly against the workspace.
            if (connection.RepositoryIdentifier.ECPluginID != "Bentley.EC.ClassEditor.ECPlugin")
            {
                return;
            }

            // special cases: just remove and execute these operations first
            UpdateCalculatedECPropertyReferencesOperation operation = null;
            // The scan stops at the first special operation it handles. That operation is removed
            // and run; the method then returns if the sequence is empty, or leaves the loop to
            // apply the rest. For the sequence Refresh, Insert, the refresh runs first and Insert
            // then goes through the query path below.
            for (int operationIndex = 0; operationIndex < operationSequence.Count; ++operationIndex)
            {
                // Removing by index before running the operation leaves only instance operations
                // for the container overload.
                if (operationSequence[operationIndex] is RefreshPropertyValueKeysOperation)
                {
                    operationSequence.RemoveAt(operationIndex);
                    ExecuteRefreshPropertyValueKeysOperation(connection, query);

                    if (operationSequence.Count > 0)
                    {
                        break;
                    }
                    else
                    {
                        // nothing to apply any more from the operation sequence - we're done!
                        return;
                    }
                }

                // A calculated property reference update carries the class definitions, the old
                // property name (empty for a class rename), the new name, and whether to remove
                // affected specifications instead of renaming them.
                operation = operationSequence[operationIndex] as UpdateCalculatedECPropertyReferencesOperation;
                if (operation != null)
                {
                    operationSequence.RemoveAt(operationIndex);
                    ExecuteUpdateCalculatedECPropertyReferencesOperation(connection, operation.ClassDefinitionInstances,
                        operation.OldPropertyName, operation.NewName, operation.RemoveAffectedSpecs);

                    if (operationSequence.Count > 0)
                    {
                        break;
                    }
                    else
                    {
                        // nothing to apply any more from the operation sequence - we're done!
                        return;
                    }
                }
            }


            // ecQuery is only used as the PageableContainer here
            using (QueryResults ecQuery = ExecuteQuery(connection, query, -1, loadModifiers, extendedParameters))
            {
                // The remaining operations are applied to every instance the query returns through
                // the container overload, and the results are disposed when it finishes.
                this.ExecuteOperations(connection, ecQuery, comments, operationSequence, loadModifiers, writeModifiers,
                    batchExecutionController, extendedParameters);
            }
        }

        /// <summary>
        /// Groups the passed class definitions by schema and resolves them to live classes, or for
        /// a property rename to the named property in each class. It then scans every primary
        /// schema's calculated property specifications and either rewrites references to newName or
        /// removes the specifications that reference the resolved items.
        /// </summary>
        private static void ExecuteUpdateCalculatedECPropertyReferencesOperation(RepositoryConnection connection, IEnumerable<IECInstance> classDefinitions,
            string oldPropName, string newName, bool removeAffectedSpecs)
        {
            // The workspace comes from the session under the same key that ExecuteQuery uses.
            ECClassEditorWorkspace workspace = connection.Session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;
            
            // need them grouped by schema.
            Dictionary<string, List<string>> classesBySchema = GetClassesBySchema(classDefinitions);
            
            // get the actual properties and classes to rename based on what was passed in
            Dictionary<IECProperty, IECProperty> propertiesToRename = new Dictionary<IECProperty,IECProperty>();
            // Both dictionaries map each item to itself and serve as sets. Only their Values are
            // used later, and ContainsKey keeps an item that appears twice from being added twice.
            Dictionary<IECClass, IECClass> classesToRename = new Dictionary<IECClass, IECClass>();
            // if old prop name is not null or empty, then we only update expressions referencing property names. Otherwise we will update references to classes.
            bool isClassRename = string.IsNullOrEmpty(oldPropName);
            // An empty oldPropName selects class mode, so the property dictionary stays empty, and
            // the other way round.
            GetClassesOrPropertiesToRename(connection, oldPropName, workspace, classesBySchema, propertiesToRename, classesToRename, isClassRename);

            // and then go through every schema to update the references
            if (removeAffectedSpecs)
            {
                // removeAffectedSpecs selects removal of matching specifications instead of
                // renaming them, so newName is not used on this path.
                RemoveSpecsWithMatchingClassOrPropertyReferences(workspace, propertiesToRename, classesToRename, isClassRename);
            }
            else
            {
                UpdateClassOrPropertyReferences(newName, workspace, propertiesToRename, classesToRename, isClassRename);
            }
        }

        /// <summary>
        /// Reads the Schema and Name text of each ECClassDef instance and groups class names under
        /// their schema name. For instances (S1, A), (S1, B) and (S2, A) the result is S1 → [A, B]
        /// and S2 → [A]. An instance with an empty schema or class name throws ProgrammerException
        /// naming its instance id. Repeated names are kept here and removed later by the rename
        /// sets.
        /// </summary>
        private static Dictionary<string, List<string>> GetClassesBySchema(IEnumerable<IECInstance> classDefs)
        {
            Dictionary<string, List<string>> classesBySchema = new Dictionary<string,List<string>>();
            foreach (IECInstance classDef in classDefs)
            {
                string schemaName = ECInstanceHelper.GetInstanceStringValue(classDef, "Schema", "");
                if (string.IsNullOrEmpty(schemaName))
                {
                    throw ThrowingPolicy.Apply(new ProgrammerException (string.Format (CultureInfo.CurrentUICulture, "An input ECClassDef instance does not have a schema name set. InstanceID: '{0}'", classDef.InstanceId)));
                }
                string className = ECInstanceHelper.GetInstanceStringValue (classDef, "Name", "");
                if (string.IsNullOrEmpty (className))
                {
                    throw ThrowingPolicy.Apply (new ProgrammerException (string.Format (CultureInfo.CurrentUICulture, "An input ECClassDef instance does not have a class name set.  InstanceID: '{0}'", classDef.InstanceId)));
                }
                // A schema's list is created the first time that schema appears and reused for its
                // later classes.
                List<string> classNames = null;
                if (!classesBySchema.TryGetValue(schemaName, out classNames))
                {
                    classNames = new List<string>();
                    classesBySchema.Add(schemaName, classNames);
                }
                classNames.Add(className);
            }
            return classesBySchema;
        }

        /// <summary>
        /// Each schema name is resolved through the workspace's whole schema list and each class by
        /// name. An unknown schema, class or, for property renames, property throws, so a single
        /// bad entry stops the operation before any specification is touched.
        /// </summary>
        private static void GetClassesOrPropertiesToRename(RepositoryConnection connection, string oldPropName, ECClassEditorWorkspace workspace, 
            Dictionary<string, List<string>> classesBySchema, Dictionary<IECProperty, IECProperty> propertiesToRename, Dictionary<IECClass, IECClass> classesToRename, bool isClassRename)
        {
            foreach (var kvp in classesBySchema)
            {
                IECSchema schema = workspace.GetSchemaFromWholeList(kvp.Key);
                if (schema == null)
                {
                    throw ThrowingPolicy.Apply(new ECObjectsException.SchemaNotFound (kvp.Key, connection.RepositoryIdentifier.Location));
                }
                foreach (string className in kvp.Value)
                {
                    IECClass ecClass = schema[className];
                    if (ecClass == null)
                    {
                        throw ThrowingPolicy.Apply(new ECObjectsException.ClassNotFound (className, schema.FullName));
                    }
                    // For a class rename the class itself is collected. Otherwise the property
                    // named oldPropName is looked up through the class indexer in each listed
                    // class.
                    if (isClassRename)
                    {
                        if (!classesToRename.ContainsKey(ecClass))
                        {
                            classesToRename.Add(ecClass, ecClass);
                        }
                    }
                    else
                    {
                        IECProperty ecProperty = ecClass[oldPropName];
                        if (ecProperty == null)
                        {
                            throw ThrowingPolicy.Apply(new ECObjectsException.PropertyNotFound (ecClass, oldPropName));
                        }
                        if (!propertiesToRename.ContainsKey(ecProperty))
                        {
                            propertiesToRename.Add(ecProperty, ecProperty);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Visits every primary schema of the workspace. Each specification decides for itself
        /// whether it references a collected class or property, rewrites the reference to newName,
        /// and reports whether it changed.
        /// </summary>
        private static void UpdateClassOrPropertyReferences(string newName, ECClassEditorWorkspace workspace, 
            Dictionary<IECProperty, IECProperty> propertiesToRename, Dictionary<IECClass, IECClass> classesToRename, bool isClassRename)
        {
            foreach (IECSchema refSchema in workspace.AllPrimarySchemas)
            {
                // Specifications are gathered per schema into a map from property to specification
                // before any is changed.
                Dictionary<IECProperty, CalculatedECPropertySpecification> schemaCalcSpecs = GatherCalculatedPropertySpecsFromSchema(refSchema);
                foreach (KeyValuePair<IECProperty, CalculatedECPropertySpecification> kvp in schemaCalcSpecs)
                {
                    IECProperty property = kvp.Key;
                    CalculatedECPropertySpecification spec = kvp.Value;
                    bool specChanged = false;
                    if (isClassRename)
                    {
                        specChanged = spec.TryRenameClassReferences(property, newName, classesToRename.Values);
                    }
                    else
                    {
                        specChanged = spec.TryRenamePropertyReferences(property, newName, propertiesToRename.Values);
                    }
            
                    // When a specification changed and its custom attribute records an origin
                    // schema, the new expression and parser regular expression are also written
                    // into that origin schema's copy of the attribute. Without a recorded origin
                    // nothing more is done here.
                    if (specChanged)
                    {
                        string originSchemaFullName = string.Empty;
                        IECInstance caInstance = GetCalculatedECPropertyCustomAttribute(property.GetCustomAttributeList());

                        if (HasOrigin(caInstance, ref originSchemaFullName))
                        {
                            UpdateSpecInSupplementalSchema(workspace, spec, property, originSchemaFullName, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every calculated property specification in the primary schemas that references a
        /// collected class or property. Where the attribute is removed depends on whether the
        /// schema is supplemented.
        /// </summary>
        private static void RemoveSpecsWithMatchingClassOrPropertyReferences(ECClassEditorWorkspace workspace,
           Dictionary<IECProperty, IECProperty> propertiesToRename, Dictionary<IECClass, IECClass> classesToRename, bool isClassRename)
        {
            foreach (IECSchema refSchema in workspace.AllPrimarySchemas)
            {
                Dictionary<IECProperty, CalculatedECPropertySpecification> schemaCalcSpecs = GatherCalculatedPropertySpecsFromSchema(refSchema);

                foreach (KeyValuePair<IECProperty, CalculatedECPropertySpecification> kvp in schemaCalcSpecs)
                {
                    IECProperty property = kvp.Key;
                    CalculatedECPropertySpecification spec = kvp.Value;
                    bool bHasMatch = false;
                    if (isClassRename)
                    {
                        bHasMatch = spec.ContainsClassReferences(property, classesToRename.Values);
                    }
                    else
                    {
                        bHasMatch = spec.ContainsPropertyReferences(property, propertiesToRename.Values);
                    }

                    if (bHasMatch)
                    {
                        // In a schema that is not supplemented, the attribute is removed from the
                        // property directly.
                        if (refSchema.IsSupplemented == false)
                        {
                            EncapsulatedECCustomAttribute<IECProperty, CalculatedECPropertySpecification>.RemoveFrom(property);
                        }
                        else
                        {
                            // In a supplemented schema the attribute may come from a supplemental
                            // schema. If its origin is recorded, the attribute is removed from the
                            // matching property in that origin schema; otherwise it is removed
                            // locally.
                            string originSchemaFullName = string.Empty;
                            IECInstance caInstance = GetCalculatedECPropertyCustomAttribute(property.GetCustomAttributeList());
                            if (HasOrigin(caInstance, ref originSchemaFullName))
                            {
                                UpdateSpecInSupplementalSchema(workspace, spec, property, originSchemaFullName, true);
                            }
                            else
                            {
                                EncapsulatedECCustomAttribute<IECProperty, CalculatedECPropertySpecification>.RemoveFrom(property);
                            }
                        }
                    }
                }
            }
        }

        // returns list of properties with CustomAttributes of class CalculatedECPropertySpecification. Will also gather specs from base classes
        private static Dictionary<IECProperty, CalculatedECPropertySpecification> GatherCalculatedPropertySpecsFromSchema(IECSchema ecSchema)
        {
            // Maps every property that carries a readable CalculatedECPropertySpecification to
            // that specification. Properties without one are left out.
            Dictionary<IECProperty, CalculatedECPropertySpecification> properties = new Dictionary<IECProperty,CalculatedECPropertySpecification>();
            foreach (IECClass ecClass in ecSchema)
            {
                // GetEnumerator(false) walks the class's properties, and Reset positions the
                // enumerator before the first element.
                IEnumerator<IECProperty> enumerator = ecClass.GetEnumerator(false);
                enumerator.Reset();
                while (enumerator.MoveNext())
                {
                    IECProperty property = enumerator.Current;
                    CalculatedECPropertySpecification propSpec = null;

                    // will throw if the custom attribute is screwed up.
                    try
                    {
                        // Both the read and the Add sit inside the try. A malformed attribute, or
                        // a property object already in the map, is therefore traced and skipped
                        // instead of ending the whole scan.
                        propSpec = EncapsulatedECCustomAttribute<IECProperty, CalculatedECPropertySpecification>.Get(property, true, false);
                        if (propSpec != null)
                        {
                            properties.Add(property, propSpec);
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(string.Format(CultureInfo.CurrentUICulture, "Failed to get the CalculatedECPropertySpecification from the property {0}:{1}.{2} because: {3}",
                            ecSchema.FullName, ecClass.Name, property.Name, ex.ToString()));
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Returns the first attribute whose class name equals the specification's attribute class
        /// name, or null when none matches. Only names are compared, so the attribute's schema is
        /// not checked.
        /// </summary>
        private static IECInstance GetCalculatedECPropertyCustomAttribute(IList<IECInstance> customAttributes)
        {
            foreach (IECInstance customAttribute in customAttributes)
            {
                if (string.Equals(CalculatedECPropertySpecification.CAClassName, customAttribute.ClassDefinition.Name))
                {
                    return customAttribute;
                }
            }
            return null;
        }

        /// <summary>
        /// True only for a non-null instance whose origin can be read, and originSchemaFullName
        /// then holds that origin's full name. When caInstance is null the name is left as the
        /// caller set it.
        /// </summary>
        private static bool HasOrigin(IECInstance caInstance, ref string originSchemaFullName)
        {
            return null != caInstance && CustomAttributeOriginAccessor.TryGetOrigin (caInstance, out originSchemaFullName);
        }

        /// <summary>
        /// Finds the class and property with the same names as ecProperty's in the origin schema.
        /// It then either removes their calculated property attribute or overwrites its
        /// ECExpression and ParserRegularExpression with the specification's values. Each lookup
        /// that fails, from the schema down to the attribute, throws ProgrammerException naming
        /// what was not found.
        /// </summary>
        private static void UpdateSpecInSupplementalSchema(ECClassEditorWorkspace workspace, CalculatedECPropertySpecification spec, IECProperty ecProperty, string originSchemaFullName, bool removeInsteadOfUpdating)
        {
            IECSchema ecSchema = workspace.GetSchemaFromWholeList(originSchemaFullName);
            if (ecSchema == null)
            {
                throw ThrowingPolicy.Apply(new ProgrammerException(string.Format(CultureInfo.CurrentUICulture,
                    "Supplemental schema '{0}' not found in the list of schemas but there are custom attributes on '{1}' which appear to come from the missing supplemental.", originSchemaFullName, ecProperty.ClassDefinition.Schema.FullName)));
            }
            // Classes and properties are matched by name only, so the origin schema must use the
            // same class and property names as the primary.
            IECClass affectedClass = ecSchema[ecProperty.ClassDefinition.Name];
            if (affectedClass == null)
            {
                throw ThrowingPolicy.Apply(new ProgrammerException(string.Format(CultureInfo.CurrentUICulture,
                    "Class '{0}' not found in the supplemental schema '{1}' but there is a custom attribute on '{2}' which appears to come from the missing class.",
                    ecProperty.ClassDefinition.Name, originSchemaFullName, ecProperty.Name)));
            }
            IECProperty affectedProperty = affectedClass[ecProperty.Name];
            if (affectedProperty == null)
            {
                throw ThrowingPolicy.Apply(new ProgrammerException(string.Format(CultureInfo.CurrentUICulture,
                    "Property '{0}' not found in the class '{1}:{2}' but there is a custom attribute on '{0}' which appears to come from the missing property.", ecProperty.Name, originSchemaFullName, affectedClass.Name)));
            }
            IECInstance affectedCaInstance = affectedProperty.GetCustomAttributes(CalculatedECPropertySpecification.CAClassName);
            if (affectedCaInstance == null)
            {
                throw ThrowingPolicy.Apply(new ProgrammerException(string.Format(CultureInfo.CurrentUICulture,
                    "CalculatedECPropertySpecification custom attribute not found on '{0}:{1}.{2}' as expected.", originSchemaFullName, affectedClass.Name, affectedProperty.Name)));
            }
            // removeInsteadOfUpdating is true on the removal path and false on the rename path.
            if (removeInsteadOfUpdating)
            {
                affectedProperty.RemoveCustomAttribute(CalculatedECPropertySpecification.CAClassName);
            }
            else
            {
                // Only these two values are copied; other members of the supplemental attribute
                // keep their values.
                affectedCaInstance[CalculatedECPropertySpecification.PropertyName_ECExpression].StringValue = spec.ECExpression;
                affectedCaInstance[CalculatedECPropertySpecification.PropertyName_ParserRegularExpression].StringValue = spec.ParserRegularExpression;
            }
        }


        /// <summary>
        /// Refreshes the custom attributes of the queried classes on every schema, class and property of the workspace.
        /// </summary>
        /// <param name="connection">The connection that we are dealing with</param>
        /// <param name="query">The query holding the custom attribute classes to refresh</param>
        private static void ExecuteRefreshPropertyValueKeysOperation(RepositoryConnection connection, ECQuery query)
        {
            // The query's classes are the custom attribute classes to refresh. Every schema in
            // AllSchemas is visited, then each of its classes and each property of those classes,
            // and matching attributes on each container are replaced by copies.
            ECClassEditorWorkspace workspace = connection.Session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            // get the class definitions to refresh
            IEnumerable<IECClass> queriedClasses = query.Classes;

            // needs to have it's Custom Attributes refreshed
            foreach (IECSchema schema in workspace.AllSchemas)
            {
                RefreshCustomAttributesOfClasses(schema, queriedClasses);

                foreach (IECClass ecClass in schema)
                {
                    RefreshCustomAttributesOfClasses(ecClass, queriedClasses);
                    foreach (IECProperty property in ecClass)
                    {
                        RefreshCustomAttributesOfClasses(property, queriedClasses);
                    }
                }
            }
        }
        
        // loops through the customAttributes in 'customAttributeContainer' and finds those that match any of the 'customAttributeClasses'. Each matching custom attribute is re-inserted, which will refresh the keyed ecvalues.
        private static void RefreshCustomAttributesOfClasses(IECCustomAttributeContainer customAttributeContainer, IEnumerable<IECClass> customAttributeClasses)
        {
            // Containers that return no attribute list are left alone.
            IList<IECInstance> wsCustomAttributes = customAttributeContainer.GetCustomAttributeList();
            if (wsCustomAttributes == null)
            {
                return;
            }
            // Matches are gathered before any SetCustomAttribute call, so the container is not
            // changed while its attribute list is being enumerated. Classes are compared with
            // ECClassHelper.AreEqual, not by reference.
            List<IECInstance> wsMatchingCustomAttributes = new List<IECInstance>();
            foreach (IECClass queriedClass in customAttributeClasses)
            {
                foreach (IECInstance workspaceInstance in wsCustomAttributes)
                {
                    if (ECClassHelper.AreEqual(queriedClass, workspaceInstance.ClassDefinition))
                    {
                        wsMatchingCustomAttributes.Add (workspaceInstance);
                    }
                }
            }

            // for found Custom Attribute instances, create a copy of each and place it back into the container.
            foreach (IECInstance wsMatchingCustomAttribute in wsMatchingCustomAttributes)
            {
                // The copy keeps the instance id of the attribute it replaces.
                IECInstance wsInstanceCopy = ReadIECSchema.CreateCopyOfAttribute(wsMatchingCustomAttribute, wsMatchingCustomAttribute.InstanceId, false);
                customAttributeContainer.SetCustomAttribute(wsInstanceCopy);
            }
        }
     
       
        /// <summary>
        /// Executes the operation sequence against a collection of candidate instances.
        /// </summary>
        /// <remarks>
        /// Unlike the ECOperation methods on the instances themselves, this method allows for
        /// the combination of multiple operations into an efficient set of requests for the 
        /// ECUtilityPlugin to handle.
        /// </remarks>
        /// <param name="connection">The connection that we are dealing with</param>
        /// <param name="instancesCOntainer">Container with query results.</param>
        /// <param name="comments">The comments</param>
        /// <param name="operationSequence">The operation sequence that is to be performed on the candidate instances.</param>
        /// <param name="loadModifiers">The load modifiers.</param>
        /// <param name="writeModifiers">The write modifiers.</param>
        /// <param name="batchExecutionController"></param>
        /// <param name="extendedParameters"></param>        
        public override void ExecuteOperations(
            RepositoryConnection connection,
            PageableContainer<IECInstance> instancesCOntainer,
            string comments,
            IList<ECOperation> operationSequence,
            LoadModifiers loadModifiers,
            WriteModifiers writeModifiers,
            BatchExecutionController<IECInstance> batchExecutionController,
            IExtendedParameters extendedParameters )
        {
            // Builds one ChangeSet from every instance on every page, marks each instance
            // according to the operations, and commits it through CommitChangeSet. The change set
            // is disposed afterwards.
            if (connection.RepositoryIdentifier.ECPluginID != "Bentley.EC.ClassEditor.ECPlugin")
            {
                return;
            }

            using (ChangeSet changeSet = new ChangeSet())
            {
                // ElementsInAllPages enumerates the instances of every page of the container.
                foreach(IECInstance ecInstance in instancesCOntainer.ElementsInAllPages)
                {
                    // An instance whose class is not attached to a schema cannot be checked, so it
                    // throws.
                    if (ecInstance.ClassDefinition.Schema == null)
                    {
                        throw ThrowingPolicy.Apply(new ECObjectsException.ClassHasNoSchema(ecInstance.ClassDefinition.Name));
                    }

                    // Check to make sure the schema is in the plugin list
                    string [] supportedSchemaName = this.GetLocalSchemaNames(connection);
                    // GetLocalSchemaNames returns only the meta schema 1.0 name. Any instance of
                    // another schema ends the batch with BatchExecutionTerminatedException before
                    // anything is committed.
                    bool bSupportedSchema = false;
                    foreach (string strSchemaName in supportedSchemaName)
                    {
                        if (strSchemaName == ecInstance.ClassDefinition.Schema.FullName)
                        {
                            bSupportedSchema = true;
                            break;
                        }
                    }

                    if(!bSupportedSchema)
                    {
                        throw ThrowingPolicy.Apply (new BatchExecutionTerminatedException("Operation execution terminated",
                            new SchemaNotSupportedException(string.Format(CultureInfo.CurrentUICulture, "Schema '{0}' could not be found in the workspace", ecInstance.ClassDefinition.Schema.FullName))));
                    }

                    foreach (ECOperation operation in operationSequence)
                    {           
                        // do this first in case we throw in any checks after this
                        changeSet.Add(ecInstance);
                         
                        // The instance is added to the change set once per operation, before the
                        // checks. Each Insert, Delete or Update operation then marks it New,
                        // Deleted or Modified in sequence order; other operation types only add
                        // it.
                        if(operation is InsertOperation)
                        {
                            // Inserting an instance whose extended data holds a file backed
                            // descriptor is refused when the BypassFileHandle bit is set in
                            // writeModifiers.
                            if(((WriteModifiers.BypassFileHandle & writeModifiers) > 0) && NamedValueAccessor<FileBackedDescriptor, FileBackedDescriptor>.IsContainedIn(ecInstance.ExtendedData))
                            {
                                throw ThrowingPolicy.Apply(new BatchExecutionTerminatedException("Insert operation execution terminated",
                                    new ResourceNotSupportedException(string.Format(CultureInfo.CurrentUICulture, "Can't insert the file backed instance of class '{0}' because it is not supported", ecInstance.ClassDefinition.Name))));
                            }

                            changeSet.MarkNew(ecInstance);
                        }
                        else if (operation is DeleteOperation)
                        {
                            changeSet.MarkDeleted(ecInstance);
                        }
                        else if (operation is UpdateOperation)
                        {
                            changeSet.MarkModified(ecInstance);
                        }
                    }
                }

                // The operation sequence is passed as the pre-commit sequence, and no post-commit
                // sequence is given.
                try
                {                
                    this.CommitChangeSet(connection, changeSet, comments, writeModifiers, operationSequence, null, batchExecutionController, extendedParameters);
                }
                catch (Exception ex)
                {
                    // Any commit failure, including one that already terminates the batch, is
                    // rethrown as a new BatchExecutionTerminatedException carrying only the
                    // message. The inner exception and its stack are not kept.
                    throw new BatchExecutionTerminatedException(ex.Message);
                }
            }
        }


        #region IEventHookHandler
        /// <summary>
        /// Set once in the constructor and read through ApplicationTypes.
        /// </summary>
        private string[] appTypes;

        /// <summary>
        /// public read-only access to the filter of application names that we'd like events from
        /// </summary>
        public string[] ApplicationTypes
        {
            get
            {
                return this.appTypes;
            }
        }

        /// <summary>
        /// The implementation of the IEventHookHandler interface function. The function 
        /// will be called when a consuming application triggers an event.
        /// </summary>
        /// <param name="application">String used to filter events, different applications
        /// can use their own application strings and trigger events
        /// </param>
        /// <param name="hookCode">Code identifying the type of event triggered, this
        /// allows broadcasting service to cast 'args' to an expected type and get arguments
        /// associated with a specific event without actually knowing it's name.
        /// </param>
        /// <param name="args">arguments specific to the type of event.</param>
        /// <param name="returnCode">Non zero return code can be used to fail OnBefore type of events,
        /// for example, to prevent execution of a method. OnBefore events are fired within a try block 
        /// and a return code can be passed along the exception.
        /// </param>
        /// <returns>
        /// true - broadcasting service continue to make calls
        /// false - broadcasting service unsubscribes the consumer
        /// </returns>
        public bool EventCallback(string application, int hookCode, object args, ref int returnCode)
        {
            // Handles only RepositoryEvent.APPLICATION with hook codes 2 and 4; every other
            // combination reaches the final return false.
            ECClassEditorWorkspace workspace = null;

            if((application == RepositoryEvent.APPLICATION) && (2 == hookCode))
            {
                // For hook code 2 the args must be an OpenConnectionPostEvent; any other args type
                // falls through to the final return false.
                OpenConnectionPostEvent openConnEvent = args as OpenConnectionPostEvent;

                if (openConnEvent != null)
                {
                    RepositoryConnection connection = openConnEvent.RepositoryConnection;
                    // A connection of another plugin returns false. A null connection passes this
                    // test, then fails both session checks below and also returns false.
                    if (connection!=null && connection.RepositoryIdentifier.ECPluginID != "Bentley.EC.ClassEditor.ECPlugin")
                    {
                        return false;
                    }

                    // When the session holds the edit manager, event hub and workspace entries,
                    // the workspace's schema factory is captured into the static field and all
                    // three handlers are attached.
                    if(connection != null && connection.Session != null && connection.Session.Contains("ECClassEditorEditManagerKey") &&
                        connection.Session.Contains("ECClassEditorEventHubeKey") && connection.Session.Contains("ECClassEditorWorkspaceKey"))
                    {
                        workspace = connection.Session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;
                        m_schemaFactory = workspace.SchemaFactory;
                        workspace.SchemaAdded += this._schemaAdded;
                        workspace.NormalSchemaRemoved += this._normalSchemaRemoved;                        
                        workspace.SupplementedSchemaRemoved += this._supplementedSchemaRemoved;
                        return true;
                    }
                    else
                    {
                        // With only the workspace entry present, the same capture and subscription
                        // happen. workspace is still null at this point, so the inner test always
                        // passes.
                        if (connection != null && connection.Session != null && connection.Session.Contains("ECClassEditorWorkspaceKey"))
                        {
                            if (workspace == null)
                            {
                                workspace = connection.Session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;
                                m_schemaFactory = workspace.SchemaFactory;
                                workspace.SchemaAdded += this._schemaAdded;
                                workspace.NormalSchemaRemoved += this._normalSchemaRemoved;
                                workspace.SupplementedSchemaRemoved += this._supplementedSchemaRemoved;
                            }
                            return true;                           
                        }
                        // A session without a workspace entry returns false.
                        return false;
                    }
                }
            }
            else if((application == RepositoryEvent.APPLICATION) && (4 == hookCode))
            {
                // For hook code 4 the args must be a RepositoryConnectionEvent. All three session
                // entries and this plugin's id are required.
                RepositoryConnectionEvent conEvent = args as RepositoryConnectionEvent;
                if (conEvent != null)
                {
                    RepositoryConnection connection = conEvent.RepositoryConnection;
                    if((connection!=null) && (connection.Session != null) && connection.Session.Contains("ECClassEditorEditManagerKey") &&
                        connection.Session.Contains("ECClassEditorEventHubeKey") && connection.Session.Contains("ECClassEditorWorkspaceKey") &&
                        connection.RepositoryIdentifier.ECPluginID == "Bentley.EC.ClassEditor.ECPlugin")
                    {
                        // Only the two removal handlers are attached here. The schema-added
                        // handler and the schema factory are set only on the code 2 path.
                        workspace = connection.Session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;
                        workspace.NormalSchemaRemoved += this._normalSchemaRemoved;                        
                        workspace.SupplementedSchemaRemoved += this._supplementedSchemaRemoved;

                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        
        /// <summary>
        /// Gets the policy from providers.
        /// </summary>
        /// <param name="policy">The policy object that should be populated with the policy attributes.</param>
        /// <param name="policyAssertions">Matching criteria</param>
        /// <param name="extendedParameters"></param>
        public override void GetProviderPolicy(PersistenceServicePolicy policy, ICollection<string> policyAssertions , IExtendedParameters extendedParameters)
        {           
            // Grants each of Selectable, Deleteable, Insertable and Updateable when it is
            // requested. Other assertion names leave the policy untouched.
            foreach (string assertion in policyAssertions)
            {
                if (assertion == PersistenceServicePolicy.PolicyAssertionNames.Selectable)
                {
                    policy.Selectable = new PolicyAssertion(true);
                }
                else if (PersistenceServicePolicy.PolicyAssertionNames.Deleteable == assertion)
                {
                    policy.Deleteable = new PolicyAssertion(true);
                }
                else if (PersistenceServicePolicy.PolicyAssertionNames.Insertable == assertion)
                {
                    policy.Insertable = new PolicyAssertion (true);
                }
                else if (PersistenceServicePolicy.PolicyAssertionNames.Updateable == assertion)
                {
                    policy.Updateable = new PolicyAssertion(true);
                }
            }
        }
        /// <summary>
        /// Gets the policy from repository.
        /// <para>Allows to specify different policies for different repositories</para>
        /// </summary>
        /// <param name="policy">The policy object that should be populated with the policy attributes.</param>
        /// <param name="repositoryIdentifier">The repository identifier.</param>
        /// <param name="policyAssertions">Matching criteria</param>        
        /// <param name="extendedParameters"></param>
        public override void GetRepositoryPolicy(PersistenceServicePolicy policy, RepositoryIdentifier repositoryIdentifier, ICollection<string> policyAssertions , IExtendedParameters extendedParameters)
        {
            // Repository policy ignores the repository and equals the provider policy.
            GetProviderPolicy(policy, policyAssertions, extendedParameters);
        }
        /// <summary>
        /// Gets the policy from connection.
        /// <para>Allows to specify different policies for different connections</para>
        /// </summary>
        /// <param name="policy">The policy object that should be populated with the policy attributes.</param>
        /// <param name="repositoryConnection">The repository connection.</param>
        /// <param name="policyAssertions">Matching criteria</param>
        /// <param name="extendedParameters"></param>      
        public override void GetRepositoryConnectionPolicy(PersistenceServicePolicy policy, RepositoryConnection repositoryConnection, ICollection<string> policyAssertions , IExtendedParameters extendedParameters)
        {
            // Connection policy delegates to repository policy, which in turn delegates to
            // provider policy.
            GetRepositoryPolicy(policy, repositoryConnection.RepositoryIdentifier, policyAssertions, extendedParameters);
        }
        /// <summary>
        /// Gets the policy from class.
        /// <para>Allows to specify different policies for different classes</para>
        /// </summary>
        /// <param name="policy">The policy object that should be populated with the policy attributes.</param>
        /// <param name="repositoryConnection">The repository connection.</param>
        /// <param name="ecClass">The EC class.</param>
        /// <param name="policyAssertions">Matching criteria</param>
        /// <param name="extendedParameters"></param>   
        public override void GetClassPolicy(PersistenceServicePolicy policy, RepositoryConnection repositoryConnection, IECClass ecClass, ICollection<string> policyAssertions, IExtendedParameters extendedParameters)
        {

            // Only requests for Insertable and Selectable are examined. Asking for Insertable on
            // ECClassDef, ECRelationshipClassDef or ECPropertyDef grants insert, delete and update
            // together. Asking for Deleteable or Updateable alone grants nothing at class level.
            foreach (string assertion in policyAssertions)
            {

                if (assertion == PersistenceServicePolicy.PolicyAssertionNames.Insertable)
                {

                    if (ecClass.Name == "ECClassDef" || ecClass.Name == "ECRelationshipClassDef" || ecClass.Name == "ECPropertyDef")
                    {
                        policy.Insertable = new PolicyAssertion(true);
                        policy.Deleteable = new PolicyAssertion(true);
                        policy.Updateable = new PolicyAssertion(true);
                    }
                }
                if (assertion == PersistenceServicePolicy.PolicyAssertionNames.Selectable)
                {
                    // Selection is granted for the fourteen meta classes listed below. Other
                    // classes, custom attribute classes among them, are not marked selectable
                    // here.
                    if (ecClass.Name == "ECClassDef" ||
                        ecClass.Name == "ECRelationshipClassDef" ||
                        ecClass.Name == "ECPropertyDef" ||
                        ecClass.Name == "ECSchemaDef" ||
                        ecClass.Name == "ECSchemaReferenceDef" ||
                        ecClass.Name == "ECRelationshipSourceDef" ||
                        ecClass.Name == "ECRelationshipTargetDef" ||
                        ecClass.Name == "SchemaHasSchemaReference" ||
                        ecClass.Name == "SchemaHasClass" ||
                        ecClass.Name == "ClassHasProperty" ||
                        ecClass.Name == "ClassHasBaseClass" ||
                        ecClass.Name == "RelationshipClassHasSourceTarget" ||
                        ecClass.Name == "CustomAttributeContainerDef" ||
                        ecClass.Name == "CustomAttributeDef")
                    { 
                        
                        policy.Selectable = new PolicyAssertion(true); 
                    }
                }
            }
        }

        /// <summary>
        /// Gets the policy from instance.
        /// <para>Allows to specify different policies for different instances</para>
        /// </summary>
        /// <param name="policy">The policy object that should be populated with the policy attributes.</param>
        /// <param name="repositoryConnection">The repository connection.</param>
        /// <param name="instance">The instance.</param>
        /// <param name="policyAssertions">Matching criteria</param>      
        /// <param name="extendedParameters"></param> 
        public override void GetInstancePolicy(PersistenceServicePolicy policy, RepositoryConnection repositoryConnection, IECInstance instance, ICollection<string> policyAssertions , IExtendedParameters extendedParameters)
        {
            // Instance policy ignores the instance and returns the repository policy, which equals
            // the provider policy.
            GetRepositoryPolicy(policy, repositoryConnection.RepositoryIdentifier, policyAssertions, extendedParameters);
        }

        /// <summary>
        /// Gets the policy from instance.
        /// <para>Allows to specify different policies for different instances</para>
        /// </summary>
        /// <param name="policy">The policy object that should be populated with the policy attributes.</param>
        /// <param name="repositoryConnection">The repository connection.</param>
        /// <param name="typedKey">The typed Key.</param>
        /// <param name="policyAssertions">Matching criteria</param>      
        /// <param name="extendedParameters"></param> 
        public override void GetInstancePolicy(PersistenceServicePolicy policy, RepositoryConnection repositoryConnection, ECTypedKey typedKey, ICollection<string> policyAssertions, IExtendedParameters extendedParameters)
        {
            // Like the instance overload, this ignores the typed key.
            GetRepositoryPolicy(policy, repositoryConnection.RepositoryIdentifier, policyAssertions, extendedParameters);
        }
 
        /// <summary>
        /// Called and executes when CommitChangeSet is called.  Processes the 
        /// change set and calls the appropriate function.
        /// </summary>        
        /// <param name="changeSet">The ChangeSet</param>        
        /// <param name="state">The state of the ECInstances to call CommitECInstance on</param>                
        /// <param name="supressLog">True to suppress messages in the output window</param>        
        /// <param name="updateIndexing">If any changes were made that effect the class indexing</param>        
        /// <param name="instanceTracker">The instance tracker holding previously processed instances</param>        
        private void ProcessChangeSet(ChangeSet changeSet, ChangeSetElementState state, bool supressLog, bool updateIndexing, bool avoidRename, ProcessedInstanceTracker instanceTracker, ECClassEditorWorkspace workspace)
        {
            // Builds enumerator flags that exclude the two states other than state. state is
            // always one of New, Modified or Deleted, so exactly two flags are added. For Modified
            // the list is ExcludeDeleted then ExcludeNew, and the enumerator receives their
            // bitwise OR.
            IList<ChangeSetEnumeratorFlags> flags = new List<ChangeSetEnumeratorFlags>();

            if (state != ChangeSetElementState.Modified)
            {
                flags.Add(ChangeSetEnumeratorFlags.ExcludeUpdated);
            }
            if (state != ChangeSetElementState.Deleted)
            {
                flags.Add(ChangeSetEnumeratorFlags.ExcludeDeleted);
            }
            if (state != ChangeSetElementState.New)
            {
                flags.Add(ChangeSetEnumeratorFlags.ExcludeNew);
            }

            // The tracker is passed to the enumerator as well as to ProcessECInstance.
            IEnumerator enChangeSetInstances = changeSet.GetEnumerator(flags[0] | flags[1], instanceTracker);
            while (enChangeSetInstances.MoveNext())
            {

                IECInstance ecInstance = enChangeSetInstances.Current as IECInstance;
                // ProcessECInstance repeats the state and tracker checks because it also recurses
                // into instances this enumeration has not reached yet.
                this.ProcessECInstance(ecInstance, changeSet, state, supressLog, updateIndexing, avoidRename, instanceTracker, workspace);
            }
        }

        /// <summary>
        /// Commits currInstance after everything it depends on within the same pass, recursing into
        /// related and base class instances first.
        /// </summary>
        private void ProcessECInstance(IECInstance currInstance, ChangeSet changeSet, ChangeSetElementState state, bool supressLog, bool updateIndexing, bool avoidRename, ProcessedInstanceTracker instanceTracker, ECClassEditorWorkspace workspace)
        {
            ChangeSetElementState instanceState;
            // Skips instances already processed, instances not in the change set, and instances
            // whose state differs from the current pass. A related instance in another state waits
            // for its own pass.
            if (!instanceTracker.IsProcessed(currInstance) && changeSet.TryGetState(currInstance, out instanceState) && instanceState == state)
            {
                // Instances with relationships are committed depth first. The other end of each
                // relationship is processed before this instance, and this instance is marked
                // processed only after its own commit.
                IECRelationshipInstanceCollection relInstances = (IECRelationshipInstanceCollection)currInstance.GetRelationshipInstances();
                
                IECInstance relatedInstance;
                
                if (relInstances != null && relInstances.Count > 0)
                {
                    foreach (IECRelationshipInstance curRelInstane in relInstances)
                    {                        
                        relatedInstance = null;                        
                        // Whichever end is not currInstance is taken as the related instance.
                        if (object.Equals(currInstance, curRelInstane.Source))
                        {
                            relatedInstance = ((IECInstance)curRelInstane.Target);
                        }
                        else
                        {
                            relatedInstance = ((IECInstance)curRelInstane.Source);
                        }

                        this.ProcessECInstance(relatedInstance, changeSet, state, supressLog, updateIndexing, avoidRename, instanceTracker, workspace);
                    }

                    // With its related instances done, this instance is committed using names
                    // taken from its relationships.
                    this.CommitECInstanceWithRelatedInstance(currInstance, changeSet, supressLog, updateIndexing, avoidRename, workspace);
                    instanceTracker.MarkProcessed (currInstance);
                }
                else
                {
                    // An instance without relationships must have an instance id, because
                    // CommitECInstanceWithInstanceId derives the schema and names from it; without
                    // one a ProgrammerException is thrown.
                    if (!String.IsNullOrEmpty(currInstance.InstanceId))
                    {
                        // Class definitions are committed after their base classes when those are
                        // also in the change set. Each non-null BaseClasses entry is looked up as
                        // a key of the same meta class. A relationship class falls back to an
                        // ECClassDef key. For a new class B whose base A is also new, A is added
                        // to the schema first.
                        if (currInstance.ClassDefinition.Name == "ECClassDef" ||
                            currInstance.ClassDefinition.Name == "ECRelationshipClassDef")
                        {
                            IECPropertyValue baseClassesValue = currInstance.FindPropertyValue("BaseClasses", false, false, false);
                            IECArrayValue ecArray = baseClassesValue as IECArrayValue;
                           
                            if (baseClassesValue != null && ecArray.Count > 0)
                            {
                                foreach (IECPropertyValue baseValue in ecArray)
                                {
                                    if (!baseValue.IsNull)
                                    {
                                        string baseFullName = baseValue.StringValue;
                                        IList<IECInstance> relatedInstances = changeSet.FindAllInstances(new ECKey(MetaSchema.Schema.Name, currInstance.ClassDefinition.Name, baseFullName));
                                        if (relatedInstances == null || 0 >= relatedInstances.Count)
                                        {
                                            if (currInstance.ClassDefinition.Name == "ECRelationshipClassDef")
                                            {
                                                relatedInstances = changeSet.FindAllInstances(new ECKey(MetaSchema.Schema.Name, "ECClassDef", baseFullName)); 
                                            }
                                        }
                                        // Only a single match is processed first; other match
                                        // counts leave the order unchanged.
                                        if (relatedInstances.Count == 1)
                                        {
                                            this.ProcessECInstance(relatedInstances[0], changeSet, state, supressLog, updateIndexing, avoidRename, instanceTracker, workspace);
                                        }
                                    }
                                }
                            }
                        }

                        // The instance is committed from its own id and then marked processed.
                        this.CommitECInstanceWithInstanceId(currInstance, changeSet, supressLog, updateIndexing, avoidRename, workspace);
                        instanceTracker.MarkProcessed (currInstance);
                    }
                    else
                    {
                        throw new ProgrammerException (Strings.ErrorCommittingChangeSetNoRelatedInstance);
                    }
                }
            }
        }
        /// <summary>
        /// Commits an instance that has relationships. It takes the schema and class names from
        /// related instances where it can, then dispatches by meta class name as
        /// CommitECInstanceWithInstanceId does.
        /// </summary>
        private void CommitECInstanceWithRelatedInstance(
            IECInstance currInstance,
            ChangeSet changeSet,
            bool supressLog,
            bool updateIndexing,
            bool avoidRename,
            ECClassEditorWorkspace workspace)
        {
            IECRelationshipInstanceCollection relInstances = (IECRelationshipInstanceCollection)currInstance.GetRelationshipInstances();
            string strSchemaName = null;
            string strClassName = null;
            string strPropertyName = null;
            string strPrivate = null;

            switch (currInstance.ClassDefinition.Name)
            {
                case "ECSchemaDef":
                    // Only the schema name is needed here; strPrivate absorbs the other two parsed
                    // parts.
                    InstanceIdWrapper.ParseInstanceID(currInstance.InstanceId, out strSchemaName, out strPrivate, out strPrivate);
                    CommitECSchemaProperty(strSchemaName, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, avoidRename, workspace);
                    break;
                case "ECClassDef":
                case "ECRelationshipClassDef":
                    // A SchemaHasClass relationship gives the schema from its source id and the
                    // class from its target id. The first such relationship that yields a schema
                    // name wins.
                    foreach (IECRelationshipInstance curRelInstance in relInstances)
                    {
                        if (curRelInstance.ClassDefinition.Name == "SchemaHasClass")
                        {
                            InstanceIdWrapper.ParseInstanceID(curRelInstance.Source.InstanceId, out strSchemaName, out strPrivate, out strPrivate);
                            InstanceIdWrapper.ParseInstanceID(curRelInstance.Target.InstanceId, out strPrivate, out strClassName, out strPrivate);
                            if (!String.IsNullOrEmpty(strSchemaName))
                            {
                                break;
                            }
                        }
                    }
                    // Otherwise a ClassHasBaseClass relationship is used. The schema comes from
                    // the base class at the target end and the class name from the derived class
                    // at the source end, so the class is looked up in its base's schema.
                    if (String.IsNullOrEmpty(strSchemaName))
                    {
                        foreach (IECRelationshipInstance curRelInstance in relInstances)
                        {
                            if (curRelInstance.ClassDefinition.Name == "ClassHasBaseClass")
                            {
                                InstanceIdWrapper.ParseInstanceID(curRelInstance.Target.InstanceId, out strSchemaName, out strPrivate, out strPrivate);
                                InstanceIdWrapper.ParseInstanceID(curRelInstance.Source.InstanceId, out strPrivate, out strClassName, out strPrivate);
                                if (!String.IsNullOrEmpty(strSchemaName))
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // As a last resort the instance's own id supplies the names. If even that
                    // yields no schema, ProgrammerException is thrown.
                    if (String.IsNullOrEmpty(strSchemaName))
                    {
                        InstanceIdWrapper.ParseInstanceID(currInstance.InstanceId, out strSchemaName, out strClassName, out strPropertyName);
                    }

                    if (String.IsNullOrEmpty(strSchemaName))
                    {
                        throw new ProgrammerException (Strings.ErrorCommittingChangeSetNoRelatedInstance);
                    }

                    bool indexMayBeAffected = false;

                    try
                    {
                        ChangeSetElementState ecInstanceState = changeSet.GetState(currInstance);
                        // Consolidated ids go through the supplemented variant, which also mirrors
                        // the change into supplemental schemas.
                        if (!InstanceIdWrapper.IsConsolidated(currInstance.InstanceId))
                        {
                            indexMayBeAffected = this.CommitECClassProperty(strSchemaName, strClassName, currInstance, ecInstanceState, changeSet, supressLog, avoidRename, workspace);
                        }
                        else
                        {
                            indexMayBeAffected = this.CommitSupplementedECClassProperty(strSchemaName, strClassName, currInstance, ecInstanceState, changeSet, supressLog, avoidRename, workspace);
                        }

                        // The derived class index is rebuilt after every class commit, whether or
                        // not the index was reported as affected.
                        workspace.UpdateDerivedClassIndex();
                    }
                    catch (System.Exception ex)
                    {
                        throw ThrowingPolicy.Apply(ex);
                    }
                    if (indexMayBeAffected)
                    {
                        updateIndexing = true;
                    }
                    break;
                case "ECPropertyDef":
                    // A ClassHasProperty relationship gives the schema and class from its source
                    // id. The property name is taken from the instance's own id only when no
                    // schema name was found.
                    foreach (IECRelationshipInstance curRelInstance in relInstances)
                    {
                        if (curRelInstance.ClassDefinition.Name == "ClassHasProperty")
                        {
                            InstanceIdWrapper.ParseInstanceID(curRelInstance.Source.InstanceId, out strSchemaName, out strClassName, out strPrivate);
                            if (!String.IsNullOrEmpty(strSchemaName))
                            {
                                break;
                            }
                        }
                    }
                    if (String.IsNullOrEmpty(strSchemaName))
                    {
                        InstanceIdWrapper.ParseInstanceID(currInstance.InstanceId, out strSchemaName, out strClassName, out strPropertyName);
                    }

                    try
                    {
                        if (!InstanceIdWrapper.IsConsolidated(currInstance.InstanceId))
                        {
                            this.CommitECPropertyProperty(strSchemaName, strClassName, strPropertyName, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, avoidRename, workspace);
                        }
                        else
                        {
                            this.CommitSupplementedECPropertyProperty(strSchemaName, strClassName, strPropertyName, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, avoidRename, workspace);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        throw ThrowingPolicy.Apply(ex);
                    }
                    break;
                case "ECRelationshipSourceDef":
                case "ECRelationshipTargetDef":
                    // The constraint methods parse the schema and class from the instance's own
                    // id, so no relationship lookup is needed here.
                    if (!InstanceIdWrapper.IsConsolidated(currInstance.InstanceId))
                    {
                        this.CommitECRelationshipConstriantProperty(currInstance, changeSet.GetState(currInstance), changeSet, supressLog, workspace);
                    }
                    else
                    {
                        this.CommitSupplementedECRelationshipConstriantProperty(currInstance, changeSet.GetState(currInstance), changeSet, supressLog, workspace);
                    }
                    break;
                default:
                    // Every other meta class is handled as a custom attribute instance. After the
                    // relationship scan, ParseCustomAttributeInstanceID sets all five names from
                    // the instance's own id.
                    foreach (IECRelationshipInstance curRelInstance in relInstances)
                    {
                        if (curRelInstance.ClassDefinition.Name == "CustomAttributeContainerHasCustomAttribute" || curRelInstance.ClassDefinition.Name == "CustomAttributeContainerHasLocalCustomAttribute")
                        {
                            InstanceIdWrapper.ParseInstanceID(curRelInstance.Source.InstanceId, out strSchemaName, out strClassName, out strPropertyName);
                            if (!String.IsNullOrEmpty(strSchemaName))
                            {
                                break;
                            }
                        }
                    }

                    string strAttributeClassSchema = "";
                    string strAttributeClass = "";
                    InstanceIdWrapper.ParseCustomAttributeInstanceID(currInstance.InstanceId, out strSchemaName, out strClassName, out strPropertyName, out strAttributeClassSchema, out strAttributeClass);
                    if (!InstanceIdWrapper.IsConsolidated(currInstance.InstanceId))
                    {
                        CommitECCustomAttributeProperty(strSchemaName, strClassName, strPropertyName, strAttributeClassSchema, strAttributeClass, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, workspace);
                    }
                    else
                    {
                        this.CommitSupplementedECCustomAttributeProperty(strSchemaName, strClassName, strPropertyName, strAttributeClassSchema, strAttributeClass, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, workspace);
                    }
                    break;
            }
        }

        /// <summary>
        /// Commits an instance that has no relationships, deriving every name from its own id.
        /// </summary>
        private void CommitECInstanceWithInstanceId(
            IECInstance currInstance,
            ChangeSet changeSet,
            bool supressLog,
            bool updateIndexing,
            bool avoidRename,
            ECClassEditorWorkspace workspace)
        {
            string strInstanceID = currInstance.InstanceId;
            string strSchemaName;
            string strClassName;
            string strPropertyName;
            string strAttributeClassSchema;
            string strAttributeClass;
            strPropertyName = strClassName = strSchemaName = "";

            InstanceIdWrapper.ParseInstanceID(strInstanceID, out strSchemaName, out strClassName, out strPropertyName);
            // The schema named in the id is flagged modified in the workspace's whole list before
            // the change is applied, even if applying it then throws.
            workspace.SetSchemaFormWholeListModifiedStatus(strSchemaName, true);

            // Custom attribute ids take the attribute path whatever the instance's meta class.
            // Other ids are dispatched by meta class name, and a meta class not listed in the
            // switch causes no change.
            if (!InstanceIdWrapper.IsCustomAttribute(strInstanceID))
            {
                switch (currInstance.ClassDefinition.Name)
                {
                    // Supplemental schema definitions go through the same schema commit, which
                    // applies only modifications.
                    case "ECSchemaDef":
                    case "ECSupplementalSchemaDef":
                        {
                            CommitECSchemaProperty(strSchemaName, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, avoidRename, workspace);
                            break;
                        }
                    case "ECClassDef":
                    case "ECRelationshipClassDef":
                        try
                        {
                            ChangeSetElementState ecInstanceState = changeSet.GetState(currInstance);
                            bool indexMaybeAffected = false;
                            if (!InstanceIdWrapper.IsConsolidated(currInstance.InstanceId))
                            {
                                indexMaybeAffected = this.CommitECClassProperty(strSchemaName, strClassName, currInstance, ecInstanceState, changeSet, supressLog, avoidRename, workspace);
                            }
                            else
                            {
                                indexMaybeAffected = this.CommitSupplementedECClassProperty(strSchemaName, strClassName, currInstance, ecInstanceState, changeSet, supressLog, avoidRename, workspace);
                            }

                            // As on the related-instance path, the derived class index is rebuilt
                            // after each class commit.
                            workspace.UpdateDerivedClassIndex();

                            if (indexMaybeAffected)
                            {
                                updateIndexing = true;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            throw ThrowingPolicy.Apply(ex);
                        }
                        break;
                    case "ECPropertyDef":
                        try
                        {
                            if (!InstanceIdWrapper.IsConsolidated(currInstance.InstanceId))
                            {
                                this.CommitECPropertyProperty(strSchemaName, strClassName, strPropertyName, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, avoidRename, workspace);
                            }
                            else
                            {
                                this.CommitSupplementedECPropertyProperty(strSchemaName, strClassName, strPropertyName, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, avoidRename, workspace);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            throw ThrowingPolicy.Apply(ex);
                        }
                        break;
                    case "ECRelationshipSourceDef":
                    case "ECRelationshipTargetDef":
                        if (!InstanceIdWrapper.IsConsolidated(currInstance.InstanceId))
                        {
                            this.CommitECRelationshipConstriantProperty(currInstance, changeSet.GetState(currInstance), changeSet, supressLog, workspace);
                        }
                        else
                        {
                            this.CommitSupplementedECRelationshipConstriantProperty(currInstance, changeSet.GetState(currInstance), changeSet, supressLog, workspace);
                        }
                        break;
                }
            }
            else
            {
                // The custom attribute id holds the holder schema, class and property, plus the
                // attribute class's schema and name.
                InstanceIdWrapper.ParseCustomAttributeInstanceID(strInstanceID, out strSchemaName, out strClassName, out strPropertyName, out strAttributeClassSchema, out strAttributeClass);
                if (!InstanceIdWrapper.IsConsolidated(currInstance.InstanceId))
                {
                    CommitECCustomAttributeProperty(strSchemaName, strClassName, strPropertyName, strAttributeClassSchema, strAttributeClass, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, workspace);
                }
                else
                {
                    this.CommitSupplementedECCustomAttributeProperty(strSchemaName, strClassName, strPropertyName, strAttributeClassSchema, strAttributeClass, currInstance, changeSet.GetState(currInstance), changeSet, supressLog, workspace);
                }
            }
        }


        /// <summary>
        /// Applies a change from the ECInstance to the schema
        /// </summary>
        /// <param name="strSchemaName">Name of the existing schema</param>
        /// <param name="ecInstance">The Schema ECInstance</param>
        /// <param name="elState">The state of the ECInstance</param>
        /// <param name="changeSet">The ChangeSet</param>
        /// <param name="supressLog">Suppress messages to the log</param>
        /// <param name="avoidRename">Avoid renaming the changes</param>
        /// <param name="workspace">The current CEWorkspace</param>
        private static void CommitECSchemaProperty(string strSchemaName, IECInstance ecInstance, ChangeSetElementState elState, ChangeSet changeSet, bool supressLog, bool avoidRename, ECClassEditorWorkspace workspace)
        {
            // Looks the schema up in the whole list. An absent schema throws a message combining
            // the commit error with a not-opened notice.
            IECSchema ecSchema = workspace.GetSchemaFromWholeList(strSchemaName, false);
            if (null == ecSchema)
            {
                string strError = String.Format(CultureInfo.CurrentUICulture, Strings.ErrorCommittingChangesInSchema0, strSchemaName);
                strError += ": ";
                strError += String.Format(CultureInfo.CurrentUICulture, Strings.Schema0IsNotExplicitlyOpened, strSchemaName);
                throw new ProgrammerException(strError);
            }


            // Only modifications are applied, one changed value at a time in the order the change
            // set enumerates them. Values with other access strings are ignored.
            if (ChangeSetElementState.Modified == elState)
            {
                IEnumerator enProperties = changeSet.GetChangedPropertiesEnumerator(ecInstance);

                // Version changes need the schema to implement IECSettableNamespaceAndVersion; for
                // any other schema they are skipped silently.
                IECSettableNamespaceAndVersion settableVersionSchema = ecSchema as IECSettableNamespaceAndVersion;
                while (enProperties.MoveNext())
                {

                    IECPropertyValue changedProperty = enProperties.Current as IECPropertyValue;
                 
                    switch (changedProperty.AccessString)
                    {
                        case "Name":
                            {
                                // With avoidRename, a changed name is ignored entirely.
                                if (avoidRename)
                                {
                                    break;
                                }
                                // The new full name keeps the current version. If a schema with
                                // that full name is already in the list, the rename throws.
                                // Otherwise the name is set, and both the whole list and the
                                // schema locater cache are updated using the full name the schema
                                // had before.
                                string strNewFullName = ECObjects.ECObjects.FormatFullSchemaName(changedProperty.StringValue, ecSchema.VersionMajor, ecSchema.VersionMinor);

                                if (null != workspace.GetSchemaFromWholeList(strNewFullName, false))
                                {
                                    throw ThrowingPolicy.Apply(new ProgrammerException(String.Format(CultureInfo.CurrentUICulture, Strings.Schema0AlreadyExists, strNewFullName)));
                                }

                                //Rename Schema...
                                string oldFullName = ecSchema.FullName;
                                ecSchema.Name = changedProperty.StringValue;
                                workspace.UpdateSchemaNameInWholeList(oldFullName);
                                SchemaLocaterHelper.UpdateCESchemaLocaterCacheAfterRename(oldFullName);
                            }
                            break;
                        case "DisplayLabel":
                            ecSchema.DisplayLabel = (string)changedProperty.StringValue;
                            break;
                        case "Description":
                            ecSchema.Description = (string)changedProperty.StringValue;
                            break;

                        case "VersionMajor":
                            //Rename Schema...
                            if (null != settableVersionSchema)
                            {
                                // A version change alters the full name as well, so it gets the
                                // same list and cache update as a rename, keyed by the full name
                                // before the change.
                                string oldFullName = ecSchema.FullName;
                                settableVersionSchema.SetVersionMajor(changedProperty.IntValue);
                                workspace.UpdateSchemaNameInWholeList(oldFullName);
                                SchemaLocaterHelper.UpdateCESchemaLocaterCacheAfterRename(oldFullName);
                            }
                            break;
                        case "VersionMinor":
                            //Rename Schema...
                            if (null != settableVersionSchema)
                            {
                                string oldFullName = ecSchema.FullName;
                                settableVersionSchema.SetVersionMinor(changedProperty.IntValue);
                                workspace.UpdateSchemaNameInWholeList(oldFullName);
                                SchemaLocaterHelper.UpdateCESchemaLocaterCacheAfterRename(oldFullName);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (ChangeSetElementState.New == elState || ChangeSetElementState.Deleted == elState)
            {
                // Schemas cannot be added or deleted through this provider, so a new or deleted
                // schema definition throws.
                throw new ProgrammerException(Strings.CannotAddRemoveSchemasViaPersistenceProvider);
            }
        }

        /// <summary>
        /// Applies a change from the ECInstance to the IECClass
        /// </summary>
        /// <param name="strSchemaName">Name of the existing schema that contains the given class</param>
        /// <param name="strClassName">Name of the existing class to update</param>
        /// <param name="ecInstance">The ClassDef ECInstance</param>
        /// <param name="elState">The state of the ECInstance</param>
        /// <param name="changeSet">The ChangeSet</param>
        /// <param name="supressLog">Suppress messages to the log</param>
        /// <param name="avoidRename">Avoid renaming the changes</param>
        /// <param name="workspace">The current CEWorkspace</param>
        private bool CommitECClassProperty(string strSchemaName, string strClassName, IECInstance ecInstance, ChangeSetElementState elState, ChangeSet changeSet, bool supressLog, bool avoidRename, ECClassEditorWorkspace workspace)
        {
            // Applies a class definition change to the live class. Returns true when the change
            // can affect the derived class index: a base class change, a rename, an addition or a
            // deletion.
            CultureInfo culture = CultureInfo.CurrentUICulture;            

            // The schema\class text is formatted once and used as the prefix of the error messages
            // below.
            object[] arrayOfClassNames = new object[] { strSchemaName + "\\" + strClassName };
            string stringOfClassNames = string.Format(culture,
                Strings.ErrorCommittingChangesInClass0, arrayOfClassNames);

            IECSchema ecSchema = workspace.GetSchemaFromWholeList(strSchemaName, false);
            if (null == ecSchema)
            {
                // First Statement formats the output string with the schema name and class name. 
                string strError = stringOfClassNames;
                strError += ": ";
                strError += String.Format(CultureInfo.CurrentUICulture, Strings.Schema0IsNotExplicitlyOpened, strSchemaName);
                throw new ProgrammerException(strError);
            }

            IECClass ecClass = ecSchema[strClassName];
            // A modification or deletion needs an existing class. A new class is created further
            // down, so ecClass may be null on that path.
            if (ChangeSetElementState.Modified == elState || ChangeSetElementState.Deleted == elState)
            {
                if (null == ecClass)
                {
                    string strError = stringOfClassNames;
                    strError += ": ";
                    strError += String.Format(CultureInfo.CurrentUICulture, Strings.CannotFindClass0InSchema1, strClassName, strSchemaName);
                    throw new ProgrammerException(strError);
                }
            }
            if (ChangeSetElementState.Modified == elState || ChangeSetElementState.Deleted == elState)
            {
                // A relationship class definition must target a relationship class; an ordinary
                // class with that name throws.
                if (!(ecClass is IECRelationshipClass) && "ECRelationshipClassDef" == ecInstance.ClassDefinition.Name)
                {
                    string strError = stringOfClassNames;
                    strError += ": ";
                    strError += String.Format(CultureInfo.CurrentUICulture, Strings.CannotFindRelationshipClass0InSchema1, strClassName, strSchemaName);
                    throw new ProgrammerException(strError);
                }
            }

            // ecRelClass is null for ordinary classes. Only relationship definitions carry
            // Strength and StrengthDirection.
            ECRelationshipClass ecRelClass = ecClass as ECRelationshipClass;
            bool bChangeIndex = false;

            if (ChangeSetElementState.Modified == elState)
            {
                // The resulting flags start from the class's current values and are replaced by
                // any changed value. Changed values are parsed from their text with Boolean.Parse,
                // so True or false work while any other text throws FormatException.
                bool bDomainClass = ecClass.IsDomainClass;
                bool bStruct = ecClass.IsStruct;
                bool bCustomAttribute = ecClass.IsCustomAttribute;

                Hashtable htChangedProps = CreateChangedPropertyMap(changeSet.GetChangedPropertiesEnumerator(ecInstance));

                if (htChangedProps.Contains("IsDomainClass"))
                {
                    bDomainClass = Boolean.Parse(((IECPropertyValue)htChangedProps["IsDomainClass"]).StringValue);
                }
                if (htChangedProps.Contains("IsStruct"))
                {
                    bStruct = Boolean.Parse(((IECPropertyValue)htChangedProps["IsStruct"]).StringValue);
                }
                if (htChangedProps.Contains("IsCustomAttributeClass"))
                {
                    bCustomAttribute = Boolean.Parse(((IECPropertyValue)htChangedProps["IsCustomAttributeClass"]).StringValue);
                }

                bool isStructCustomAttribute = false;

                // Both branches require bStruct to be true, so a relationship definition is
                // rejected exactly when its resulting IsStruct is true, whatever the other two
                // flags are. For example, IsStruct true together with IsCustomAttribute true still
                // fails.
                if ("ECRelationshipClassDef" == ecInstance.ClassDefinition.Name)
                {
                    if (!bStruct.Equals(false) && bCustomAttribute.Equals(false) && bDomainClass.Equals(false))
                    {
                        isStructCustomAttribute = true;
                    }
                    else if (bStruct.Equals(true))
                    {
                        isStructCustomAttribute = true;
                    }
                }

                if (isStructCustomAttribute)
                {
                    string strError = string.Format(CultureInfo.CurrentUICulture, Strings.ErrorCommittingChangesInClass0, FormatClassFullName(ecClass));
                    strError += ": " + String.Format(CultureInfo.CurrentUICulture, Strings.InvalidCombinationOfFlagsIsDomain0IsStruct1IsCustomAttribute2, bDomainClass, bStruct, bCustomAttribute) + ".";
                    throw new ProgrammerException(strError);
                }

                // IsDomainClass is applied only for ordinary class definitions. A relationship
                // class's domain flag is recomputed from its constraints instead.
                if ((ecClass.IsDomainClass != bDomainClass) && ("ECClassDef" == ecInstance.ClassDefinition.Name))
                {
                    ecClass.IsDomainClass = bDomainClass;
                }
                if (ecClass.IsStruct != bStruct)
                {
                    ecClass.IsStruct = bStruct;

                    // When a class stops being a struct, RemoveProperties deletes every property
                    // in the workspace's schemas whose type is this class.
                    if (bStruct == false)
                    {
                        RemoveProperties(ecClass, workspace);
                    }
                }
                if (ecClass.IsCustomAttribute != bCustomAttribute)
                {
                    ecClass.IsCustomAttribute = bCustomAttribute;

                    // When a class stops being a custom attribute class, every instance of it is
                    // removed from schemas, classes, relationship constraints and properties.
                    if (bCustomAttribute == false)
                    {
                        RemoveCustomAttributes(ecClass, workspace);
                    }
                }

                foreach (string strPropertyAccessString in htChangedProps.Keys)
                {
                    // Any changed access string beginning with BaseClasses, whether for the array
                    // or one of its entries, triggers one full replacement. All current bases are
                    // removed and every resolvable listed base is added, then the loop breaks so
                    // the replacement runs only once.
                    if (strPropertyAccessString.StartsWith("BaseClasses", StringComparison.Ordinal))
                    {
                        ArrayList removeClasses = ecClass.HasBaseClasses ? new ArrayList(ecClass.BaseClasses) : new ArrayList();
                        ArrayList addClasses = new ArrayList();
                        // ConvertToStringArray drops null entries, and empty names are skipped
                        // here.
                        foreach (string strBaseClassFullName in ConvertToStringArray((IECArrayValue)ecInstance["BaseClasses"]))
                        {
                            if (!String.IsNullOrEmpty(strBaseClassFullName))
                            {
                                // Names are resolved by the workspace relative to ecSchema.
                                // Unresolved names, and relationship bases listed for an ordinary
                                // class, are skipped without error.
                                IECClass baseClass = workspace.FindClass(ecSchema, strBaseClassFullName, true);

                                if (null == baseClass)
                                {
                                    string.Format(CultureInfo.CurrentUICulture, Strings.Class0IsNotFound, strBaseClassFullName);
                                    continue;
                                }
                                else if ((baseClass is ECRelationshipClass) && !(ecClass is ECRelationshipClass))
                                {
                                    string.Format(CultureInfo.CurrentUICulture, Strings.CannotAddRelationShipBaseClass, strBaseClassFullName, ecClass.Name);
                                    continue;
                                }
                                else
                                {
                                    addClasses.Add(baseClass);
                                }
                            }
                        }

                        // All removals happen before any addition, so a base that appears in both
                        // lists is detached and then attached again.
                        foreach (IECClass baseClass in removeClasses)
                        {
                            ecClass.RemoveBaseClass(baseClass);

                            string.Concat(string.Format(CultureInfo.CurrentUICulture, Strings.BaseClass0RemovedFromClass1,
                               FormatClassFullName(baseClass), FormatClassFullName(ecClass)), ".");

                        }
                        foreach (IECClass baseClass in addClasses)
                        {
                            try
                            {
                                ecClass.AddBaseClass(baseClass);
                                string.Concat(string.Format(CultureInfo.CurrentUICulture, Strings.BaseClass0AddedToClass1,
                              FormatClassFullName(baseClass), FormatClassFullName(ecClass)), ".");
                            }
                            catch (ECObjectsException.BaseClassUnacceptable ex)
                            {
                                // A base rejected by AddBaseClass stops the commit. The index is
                                // rebuilt before throwing because bases may already have been
                                // removed or added by then.
                                string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotAddBaseClass0ToClass1, FormatClassFullName(baseClass), FormatClassFullName(ecClass));
                                strError += string.Format(CultureInfo.CurrentUICulture, ": {0}", ex.Message);
                                workspace.UpdateDerivedClassIndex();
                                throw new ProgrammerException(strError);
                            }
                        }

                        bChangeIndex = true;
                        break;
                    }
                }

                // A second walk over the changed values applies the scalar class fields.
                IEnumerator enProperties = changeSet.GetChangedPropertiesEnumerator(ecInstance);
                while (enProperties.MoveNext())
                {
                    IECPropertyValue changedProperty = enProperties.Current as IECPropertyValue;
                    switch (changedProperty.AccessString)
                    {
                        case "Name":
                            // A rename throws when the schema already has another class with the
                            // new name; keeping the same name passes.
                            IECClass schemaClassName = ecClass.Schema[changedProperty.StringValue];
                            if ((schemaClassName != null) && changedProperty.StringValue != ecClass.Name)
                            {
                                string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotRenameClass0, FormatClassFullName(ecClass));
                                strError += ": " + string.Format(CultureInfo.CurrentUICulture, Strings.Schema0AlreadyContainsClass1, ecClass.Schema.FullName, changedProperty.StringValue);
                                throw ThrowingPolicy.Apply(new ProgrammerException(strError));
                            }
                            // Names containing an apostrophe anywhere are rejected. IndexOf > 0
                            // covers later positions and StartsWith covers the first, so both
                            // Pipe'A and 'Pipe fail.
                            if (changedProperty.StringValue.IndexOf("'", 0, StringComparison.Ordinal) > 0 || changedProperty.StringValue.StartsWith("'", StringComparison.Ordinal))
                            {
                                string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotRenameClass0, FormatClassFullName(ecClass));
                                strError += ": " + string.Format(CultureInfo.CurrentUICulture, Strings.IncorrectNameSyntax0, changedProperty.StringValue);
                                ecClass.Name = ecClass.Name;
                                throw new ProgrammerException(strError);
                            }
                            // Every class derived from this one, directly or through other
                            // classes, has its schema flagged modified, so those schemas are
                            // treated as changed too.
                            ArrayList arrayDerivedClasses = workspace.FindDerivedClasses(ecClass, true);
                            foreach (IECClass curDerivedClasses in arrayDerivedClasses)
                            {
                                workspace.SetSchemaFormWholeListModifiedStatus(curDerivedClasses.Schema.FullName, true);
                            }
                            // The stored name is trimmed. With avoidRename the class keeps its
                            // name, but the index is still reported as affected.
                            if (!avoidRename)
                            {
                                ecClass.Name = changedProperty.StringValue.Trim();
                            }
                            bChangeIndex = true;
                            break;
                        case "DisplayLabel":
                            // An empty display label is stored as null; any other label is
                            // trimmed.
                            ecClass.DisplayLabel = string.IsNullOrEmpty(changedProperty.StringValue) ? null : changedProperty.StringValue.Trim();
                            break;
                        case "Description":
                            ecClass.Description = changedProperty.StringValue.Trim();
                            break;
                        case "Strength":
                            // Strength and direction arrive as integers and are cast to their
                            // enums; they apply only to relationship classes.
                            ecRelClass.Strength = (StrengthType)changedProperty.IntValue;
                            break;
                        case "StrengthDirection":
                            ecRelClass.StrengthDirection = (RelatedInstanceDirection)changedProperty.IntValue;
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (ChangeSetElementState.New == elState)
            {
                // A new class takes its flags from the instance, with defaults when a value is
                // null: IsCustomAttribute false, IsDomainClass true and IsStruct false. A
                // relationship definition is always created with IsDomainClass false, whatever the
                // instance holds.
                String strName = ((IECPropertyValue)ecInstance["Name"]).StringValue;

                bool bIsCustomAttribute = false;
                if (!((IECValueContainer)ecInstance)["IsCustomAttributeClass"].IsNull)
                {
                    bIsCustomAttribute = Convert.ToBoolean(((IECValueContainer)ecInstance)["IsCustomAttributeClass"].NativeValue, CultureInfo.InvariantCulture);
                }

                bool bIsDomainClass = true;
                if ("ECRelationshipClassDef" == ecInstance.ClassDefinition.Name)
                {
                    bIsDomainClass = false;
                }
                else if (!((IECValueContainer)ecInstance)["IsDomainClass"].IsNull)
                {
                    bIsDomainClass = Convert.ToBoolean(((IECValueContainer)ecInstance)["IsDomainClass"].NativeValue, CultureInfo.InvariantCulture);
                }

                bool bIsStruct = false;
                if (!((IECValueContainer)ecInstance)["IsStruct"].IsNull)
                {
                    bIsStruct = Convert.ToBoolean(((IECValueContainer)ecInstance)["IsStruct"].NativeValue, CultureInfo.InvariantCulture);
                }

                string strDisplayLabel = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["DisplayLabel"]);
                string strDescription = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["Description"]);

                IECClass updateClass = null;
                try
                {
                    if ("ECClassDef" == ecInstance.ClassDefinition.Name)
                    {
                        // The class is created unattached and added to the schema only after its
                        // fields and bases are set.
                        updateClass = this.SchemaFactory.CreateClass(ecSchema, strName, null, bIsStruct);
                        updateClass.IsStruct = bIsStruct; //We need to set isStruct to true before we add it to the schema or else we fail to create structs.
                    }
                    else if ("ECRelationshipClassDef" == ecInstance.ClassDefinition.Name)
                    {
                        updateClass = this.SchemaFactory.CreateRelationshipClass(ecSchema, strName, null);
                    }
                }
                catch (System.Exception ex)
                {
                    // Any factory failure is wrapped with the class name, and the inner exception
                    // is kept.
                    string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotCreateClass0, strName);
                    strError = string.Concat(strError, string.Format(CultureInfo.CurrentUICulture, " : {0}", ex.Message));
                    throw new ProgrammerException(strError, ex);
                }

                // A null or empty display label leaves the label null, and a null description
                // becomes the empty string.
                if (strDisplayLabel != null)
                {
                    if (string.IsNullOrEmpty(strDisplayLabel))
                    {
                        updateClass.DisplayLabel = null;
                    }
                    else
                    {
                        updateClass.DisplayLabel = strDisplayLabel;
                    }
                }
                else
                {
                    updateClass.DisplayLabel = null;
                }
                updateClass.Description = strDescription != null ? strDescription : "";

                updateClass.IsCustomAttribute = bIsCustomAttribute;
                updateClass.IsDomainClass = bIsDomainClass;

                // Each non-empty base entry is resolved first through the session of the active
                // commit connection, which needs m_connection set, then through the workspace
                // relative to this schema. Unresolved bases are skipped; an AddBaseClass failure
                // stops the commit with a message naming both classes.
                if (!((IECValueContainer)ecInstance)["BaseClasses"].IsNull)
                {
                    foreach (IECPropertyValue curBaseClass in ((IECValueContainer)ecInstance)["BaseClasses"] as IECArrayValue)
                    {
                        string strBaseClass = curBaseClass.StringValue;
                        if (null != strBaseClass && strBaseClass.Length > 0)
                        {
                            string strBaseSchemaName;
                            string strBaseClassName;
                            string strPrivate;
                            InstanceIdWrapper.ParseInstanceID(strBaseClass, out strBaseSchemaName, out strBaseClassName, out strPrivate);

                            IECClass baseClass = ECPersistenceUtility.GetClass(m_connection.Session, strBaseClass, true);
                            if (baseClass == null)
                            {
                                baseClass = workspace.FindClass(ecSchema, strBaseClass, true);
                            }

                            if (null != baseClass)
                            {
                                try
                                {
                                    updateClass.AddBaseClass(baseClass);
                                }
                                catch (System.Exception ex)
                                {
                                    string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotCreateClass0, strName);
                                    strError += string.Format(CultureInfo.CurrentUICulture, Strings.CannotAddBaseClass0ToClass1, baseClass.Name, strName);
                                    strError += string.Format(CultureInfo.CurrentUICulture, ": {0}", ex.Message);
                                    throw new ProgrammerException(strError, ex);
                                }
                            }
                        }
                    }
                }

                if ("ECRelationshipClassDef" == ecInstance.ClassDefinition.Name)
                {
                    ECRelationshipClass newRelClass = (ECRelationshipClass)updateClass;
                    // Strength and direction are applied only when the instance holds those
                    // values.
                    IECPropertyValue pecProp_Strength = ((IECValueContainer)ecInstance).FindPropertyValue("Strength", false, false, false);
                    IECPropertyValue pecProp_StrengthDirection = ((IECValueContainer)ecInstance).FindPropertyValue("StrengthDirection", false, false, false);
                    if (null != pecProp_Strength)
                    {
                        newRelClass.Strength = (StrengthType)pecProp_Strength.IntValue;
                    }
                    if (null != pecProp_StrengthDirection)
                    {
                        newRelClass.StrengthDirection = (RelatedInstanceDirection)pecProp_StrengthDirection.IntValue;
                    }
                }

                try
                {
                    // The class is added only if its name is free in the schema; a duplicate
                    // raises DuplicateInstanceException. Any failure in this block propagates
                    // unchanged through the bare throw.
                    if (ecSchema.GetClass(updateClass.Name) == null)
                    {
                        ecSchema.AddClass(updateClass);
                    }
                    else
                    {
                        string strError = string.Format(CultureInfo.CurrentUICulture, ": {0}", Strings.ClassAlreadyInSchema);
                        throw ThrowingPolicy.Apply(new DuplicateInstanceException(strError));
                    }

                    string.Concat(string.Format(CultureInfo.CurrentUICulture, Strings.Class0AddedTo1Schema,
                        updateClass.Name, ecSchema.FullName), ".");
                    bChangeIndex = true;
                }
                catch (System.Exception ex)
                {
                    string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotAddClass0ToSchema1, updateClass.Name, ecSchema.FullName);
                    strError += string.Format(CultureInfo.CurrentUICulture, ": {0}", ex.Message);
                    throw;
                }
            }
            else if (ChangeSetElementState.Deleted == elState)
            {
                // Before deletion, each direct derived class is moved onto the deleted class's
                // bases. With A ← B ← C, deleting B leaves C without B and with A as its base. A
                // deleted class without bases is simply removed from its derived classes.
                ArrayList arrayDerivedClasses = workspace.FindDerivedClasses(ecClass, false);

                //Update Derived Classes before deleting class
                foreach (IECClass derivedClass in arrayDerivedClasses)
                {
                    if (!ecClass.HasBaseClasses)
                    {
                        derivedClass.RemoveBaseClass(ecClass);
                        string.Concat(string.Format(CultureInfo.CurrentUICulture, Strings.BaseClass0RemovedFromClass1,
                            FormatClassFullName(ecClass), FormatClassFullName(derivedClass)), ".");
                    }
                    else
                    {
                        IECClass[] baseClasses = ecClass.BaseClasses;

                        derivedClass.RemoveBaseClass(ecClass);
                        string.Concat(string.Format(CultureInfo.CurrentUICulture, Strings.BaseClass0RemovedFromClass1,
                            FormatClassFullName(ecClass), FormatClassFullName(derivedClass)), ".");

                        foreach (IECClass baseClass in baseClasses)
                        {
                            derivedClass.AddBaseClass(baseClass);
                        }
                    }
                }

                //Remove Custom Attributes
                if (ecClass.IsCustomAttribute)
                {
                    // A deleted custom attribute class also loses every instance of itself across
                    // the workspace.
                    RemoveCustomAttributes(ecClass, workspace);
                }

                // The class is taken out of every relationship constraint that names it before it
                // leaves the schema.
                RemoveClassFromRelations(ecClass, workspace);

                ecSchema.RemoveClass(ecClass);
                bChangeIndex = true;
            }
            // The flag is true for every deletion and addition, and for base or name changes on
            // the modify path.
            return bChangeIndex;
        }

        /// <summary>
        /// Applies a change from the ECInstance to the IECProperty
        /// </summary>
        /// <param name="strSchemaName">Name of the existing schema that contains the given class</param>
        /// <param name="strClassName">Name of the existing class that contains the given Property</param>
        /// <param name="strPropertyName">Name of the existing Property to update</param>
        /// <param name="ecInstance">The PropertyDef ECInstance</param>
        /// <param name="elState">The state of the ECInstance</param>
        /// <param name="changeSet">The ChangeSet</param>
        /// <param name="supressLog">Suppress messages to the log</param>
        /// <param name="avoidRename">Avoid renaming the changes</param>
        /// <param name="workspace">The current CEWorkspace</param>
        private void CommitECPropertyProperty(string strSchemaName, string strClassName, string strPropertyName, IECInstance ecInstance, ChangeSetElementState elState, ChangeSet changeSet, bool supressLog, bool avoidRename, ECClassEditorWorkspace workspace)
        {

            // Applies a property definition change to the live property. Schema and class must
            // exist in every state; the property must also exist for modifications and deletions.
            CultureInfo culture = CultureInfo.CurrentUICulture;
            object[] arrayOfPropertyNames = new object[] { strSchemaName + "\\" + strClassName + "\\" + strPropertyName };
            string stringOfPropertyNames = string.Format(culture, Strings.ErrorCommittingChangesInProperty0, arrayOfPropertyNames);

            IECSchema ecSchema = workspace.GetSchemaFromWholeList(strSchemaName, false);
            if (null == ecSchema)
            {
                string strError = stringOfPropertyNames + ": ";
                strError += string.Format(CultureInfo.CurrentUICulture, Strings.Schema0IsNotExplicitlyOpened, strSchemaName);
                throw new ProgrammerException(strError);
            }

            IECClass ecClass = ecSchema[strClassName];
            if (null == ecClass)
            {
                string strError = stringOfPropertyNames + ": ";
                strError += string.Format(CultureInfo.CurrentUICulture, Strings.CannotFindClass0InSchema1, strClassName, strSchemaName);
                throw new ProgrammerException(strError);
            }

            IECProperty ecProperty = ecClass[strPropertyName];
            if (ChangeSetElementState.Modified == elState || ChangeSetElementState.Deleted == elState)
            {
                if (null == ecProperty)
                {
                    string strError = stringOfPropertyNames + ": ";
                    strError += string.Format(CultureInfo.CurrentUICulture, Strings.CannotFindProperty0InClass1, strPropertyName, strSchemaName + "/" + strClassName);
                    throw new ProgrammerException(strError);
                }
            }

            if (ChangeSetElementState.Modified == elState)
            {
                Hashtable acChangedProperties = CreateChangedPropertyMap(changeSet.GetChangedPropertiesEnumerator(ecInstance));
                // A change to TypeName, IsArray, MinOccurs, MaxOccurs or priority rebuilds the
                // property. The old one is removed, a new one is created with the combined type,
                // and the old property's attributes, label and description are copied over.
                if (acChangedProperties.Contains("TypeName") ||
                    acChangedProperties.Contains("IsArray") ||
                    acChangedProperties.Contains("MinOccurs") ||
                    acChangedProperties.Contains("MaxOccurs") ||
                    acChangedProperties.Contains("priority"))
                {
                    // Each value is the changed one when present, otherwise the instance's current
                    // value. The name prefers a changed Name, so the rebuilt property already
                    // carries the new name.
                    string strPropertyDefName = acChangedProperties.Contains("Name") ? ((IECPropertyValue)acChangedProperties["Name"]).StringValue : ecProperty.Name;
                    uint minOccurs = !acChangedProperties.Contains("MinOccurs") ? uint.Parse(((IECValueContainer)ecInstance)["MinOccurs"].StringValue) : uint.Parse(((IECPropertyValue)acChangedProperties["MinOccurs"]).StringValue);
                    IECPropertyValue maxOccurValue = acChangedProperties.Contains("MaxOccurs") ? ((IECPropertyValue)acChangedProperties["MaxOccurs"]) : ((IECPropertyValue)ecInstance["MaxOccurs"]);
                    // A MaxOccurs equal to the localized unbounded text means uint.MaxValue. Any
                    // other value must parse as an unsigned integer, or uint.Parse throws.
                    uint maxOccurs = maxOccurValue.StringValue == Strings.Unbounded ? uint.MaxValue : uint.Parse(maxOccurValue.StringValue);
                    bool bIsArray = !acChangedProperties.Contains("IsArray") ? (bool)((IECValueContainer)ecInstance)["IsArray"].NativeValue : (bool)((IECPropertyValue)acChangedProperties["IsArray"]).NativeValue;
                    string strTypeName = !acChangedProperties.Contains("TypeName") ? ((IECValueContainer)ecInstance)["TypeName"].StringValue : ((IECPropertyValue)acChangedProperties["TypeName"]).StringValue;
                    // Unless the AlwaysDisplayClassNames app setting is exactly 1, a type given as
                    // prefix:DisplayLabel is translated to prefix:Name; an absent setting counts
                    // as 0. The scan stops at the first match. With class Name ValveV2 and label
                    // Valve under prefix pp, pp:Valve becomes pp:ValveV2.
                    string showClassMode = "";
                    if (System.Configuration.ConfigurationManager.AppSettings["AlwaysDisplayClassNames"] == null)
                    {
                        showClassMode = "0";
                    }
                    else
                    {
                        showClassMode = System.Configuration.ConfigurationManager.AppSettings["AlwaysDisplayClassNames"].ToString();
                    }
                    if (showClassMode != "1")
                    {
                        bool isDone = false;
                        ArrayList allSchemas = new ArrayList();
                        allSchemas.AddRange(workspace.Schemas);
                        allSchemas.AddRange(workspace.SupplementedSchemas);
                        // The scan covers workspace schemas, supplemented schemas, and schemas
                        // referenced directly by workspace schemas, each listed once.
                        foreach (IECSchema curSchema in workspace.Schemas)
                        {
                            foreach (IECSchema curRefSchema in curSchema.GetReferencedSchemas())
                            {
                                if (!allSchemas.Contains(curRefSchema))
                                {
                                    allSchemas.Add(curRefSchema);
                                }
                            }
                        }
                        foreach (IECSchema curSchema in allSchemas)
                        {
                            foreach (IECClass tmpClass in curSchema.GetClasses())
                            {
                                ECClass spClass = (ECClass)tmpClass;
                                if (strTypeName == curSchema.NamespacePrefix + ":" + spClass.DisplayLabel)
                                {
                                    strTypeName = curSchema.NamespacePrefix + ":" + spClass.Name;
                                    isDone = true;
                                    break;
                                }
                            }
                            if (isDone)
                            {
                                break;
                            }
                        }
                    }
                    // MinOccurs above MaxOccurs is an error only for arrays. Min 5 with max 3
                    // throws on an array property, while on a scalar the counts are ignored.
                    if (minOccurs > maxOccurs)
                    {
                        if (bIsArray)
                        {
                            string strError = string.Format(CultureInfo.CurrentUICulture, Strings.InvalidValuesMinOccurs0MaxOccurs1In2Property,
                                minOccurs, maxOccurs, FormatPropertyFullName(ecClass, ecProperty)) + ".";
                            throw new ProgrammerException(strError);
                        }
                    }

                    // TypeFromString tries primitive types, then classes, then geometry types. If
                    // nothing matches, the type falls back to string, or to an array of string
                    // with the same bounds.
                    IECType ecType = null;
                    if (bIsArray)
                    {
                        IECType elemType = TypeFromString(ecSchema, strTypeName, workspace);
                        if (null != elemType)
                        {
                            ecType = new ECArrayType(elemType, minOccurs, maxOccurs);
                        }
                    }
                    else
                    {
                        ecType = TypeFromString(ecSchema, strTypeName, workspace);
                    }
                    if (null == ecType)
                    {
                        if (bIsArray)
                        {
                            IECType elemType = TypeFromString(ecSchema, "string", workspace);
                            ecType = new ECArrayType(elemType, minOccurs, maxOccurs);
                        }
                        else
                        {
                            ecType = TypeFromString(ecSchema, "string", workspace);
                        }
                    }

                    // The old property is removed before the new one is created, and kept so it
                    // can be put back. A name containing an apostrophe, or any failure creating,
                    // adding or propagating the new property, re-adds the old property before
                    // throwing.
                    ecClass.Remove(ecProperty.Name);
                    IECProperty oldProperty = ecProperty;

                    if (strPropertyDefName.IndexOf("'", 0, StringComparison.Ordinal) > 0 || strPropertyDefName.StartsWith("'", StringComparison.Ordinal))
                    {
                        string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotRenameClass0, FormatClassFullName(ecClass));
                        strError += ": " + string.Format(CultureInfo.CurrentUICulture, Strings.IncorrectNameSyntax0, strPropertyDefName);
                        ecClass.Add(oldProperty);
                        throw new ProgrammerException(strError);
                    }

                    try
                    {
                        ecProperty = this.SchemaFactory.CreateProperty(ecClass, strPropertyDefName, ecType);
                        ecClass.Add(ecProperty);

                        this.UpdatePropertiesInDerivedClasses(ecClass, strPropertyDefName, workspace);
                    }
                    catch
                    {
                        ecClass.Add(oldProperty);
                        throw;
                    }

                    //To have a 100% accurate edit, we need to copy any missing attributes over to the new one
                    CopyCustomAttributes(oldProperty, ecProperty);

                    // Unknown XML fragments stored on the old property are carried over to the
                    // rebuilt one, after its primary custom attributes.
                    UnknownXmlFragmentList customAttributes = null;
                    if (NamedValueAccessor<UnknownCustomAttributeAccessor, UnknownXmlFragmentList>.TryGetFrom(oldProperty, out customAttributes))
                    {
                        NamedValueAccessor<UnknownCustomAttributeAccessor, UnknownXmlFragmentList>.SetIn(ecProperty, customAttributes);
                    }

                    // A rebuilt property keeps its old display label unless the name changed, in
                    // which case the label becomes the new name. A changed DisplayLabel handled
                    // below overrides either value.
                    if (!acChangedProperties.Contains("Name"))
                    {
                        ecProperty.DisplayLabel = oldProperty.DisplayLabel;
                    }
                    else
                    {
                        ecProperty.DisplayLabel = ecProperty.Name;
                    }

                    ecProperty.Description = oldProperty.Description;
                }

                // A changed priority is stored in a PropertyPriority attribute from the property
                // pane's editor schema. An existing one in the primary attribute list, matched by
                // class reference, is updated; otherwise a new instance is created and attached. A
                // null priority value changes nothing.
                if (acChangedProperties.Contains("priority"))
                {
                    IECPropertyValue pecPropPriority = acChangedProperties["priority"] as IECPropertyValue;
                    if (null != pecPropPriority && !pecPropPriority.IsNull)
                    {
                        IECInstance ieciPriority = null;
                        IECClass propertyPriorityClass = ECPropertyPane.EditorCustomAttributesSchema.GetClass("PropertyPriority");
                        IList<IECInstance> wsCustomAttributes = ((IECCustomAttributeContainer)ecProperty).GetPrimaryCustomAttributeList();
                        if (wsCustomAttributes != null)
                        {
                            foreach (IECInstance ca in wsCustomAttributes)
                            {
                                if (ca.ClassDefinition == propertyPriorityClass)
                                {
                                    ieciPriority = ca;
                                }
                            }
                        }
                        if (null == ieciPriority)
                        {
                            ieciPriority = propertyPriorityClass.CreateInstance();
                            ieciPriority["Priority"].IntValue = pecPropPriority.IntValue;
                            ((IECCustomAttributeContainer)ecProperty).SetCustomAttribute(ieciPriority);
                        }
                        else
                        {
                            ieciPriority["Priority"].IntValue = pecPropPriority.IntValue;
                        }
                    }
                }

                // A non-null readOnly value is set directly from its native boolean.
                if (acChangedProperties.Contains("readOnly"))
                {
                    IECPropertyValue pecPropReadOnly = acChangedProperties["readOnly"] as IECPropertyValue;
                    if (null != pecPropReadOnly && !pecPropReadOnly.IsNull)
                    {
                        ecProperty.IsReadOnly = (bool)pecPropReadOnly.NativeValue;
                    }
                }

                //You must do this LAST or you will break many things as everything references the name.
                if (!avoidRename && acChangedProperties.Contains("Name"))
                {
                    // The new name must not belong to another local property of the class;
                    // renaming to the same name passes.
                    IECPropertyValue pecPropName = acChangedProperties["Name"] as IECPropertyValue;
                    IECProperty tempProperty = ecClass.FindLocalProperty(pecPropName.StringValue);
                    if (tempProperty != null && pecPropName.StringValue != ecProperty.Name)
                    {
                        string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotRenameProperty3,
                            FormatPropertyFullName(ecClass, ecProperty), pecPropName.StringValue, FormatClassFullName(ecClass));
                        throw new ProgrammerException(strError);
                    }
                    ecProperty.Name = pecPropName.StringValue;
                }

                // An empty display label is stored as null.
                if (acChangedProperties.Contains("DisplayLabel"))
                {
                    IECPropertyValue pecPropDisplayLabel = acChangedProperties["DisplayLabel"] as IECPropertyValue;
                    string strValue = pecPropDisplayLabel.StringValue;
                    ecProperty.DisplayLabel = string.IsNullOrEmpty(strValue) ? null : strValue;
                }

                if (acChangedProperties.Contains("Description"))
                {
                    ecProperty.Description = ((IECPropertyValue)acChangedProperties["Description"]).StringValue;
                }

                // Overrides equal to the exact text True removes the local property, refreshes the
                // classes derived from each base, and rebuilds the property from the instance
                // through AddNewOverrideClass. The method returns right after.
                if (acChangedProperties.Contains("Overrides"))
                {
                    IECPropertyValue pecProp_Override = acChangedProperties["Overrides"] as IECPropertyValue;

                    if (pecProp_Override.StringValue == "True")
                    {
                        ecClass.Remove(strPropertyName);

                        foreach (IECClass baseClass in ecClass.BaseClasses)
                        {
                            this.UpdatePropertiesInDerivedClasses(baseClass, strPropertyName, workspace);
                        }

                        this.AddNewOverrideClass(ecInstance, ecSchema, ecClass, strPropertyName, workspace);
                        return;
                    }
                }
            }
            else if (ChangeSetElementState.New == elState)
            {
                // A new property takes its values from the instance. IsArray and readOnly default
                // to false, MinOccurs must parse as unsigned, and a MaxOccurs equal to the
                // unbounded text means uint.MaxValue. Name and TypeName must both be non-empty.
                string strName = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["Name"]);
                string strDisplayLabel = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["DisplayLabel"]);
                string strDescription = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["Description"]);
                bool bIsArray = ECInstanceHelper.GetInstanceBoolValue(ecInstance, "IsArray", false);
                uint minOccurs = uint.Parse(((IECValueContainer)ecInstance)["MinOccurs"].StringValue);
                string maxOccurs = ((IECValueContainer)ecInstance)["MaxOccurs"].StringValue;
                uint mMaxOccurs = maxOccurs == Strings.Unbounded ? uint.MaxValue : uint.Parse(maxOccurs);
                string strTypeName = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["TypeName"]);
                bool bReadOnly = ECInstanceHelper.GetInstanceBoolValue(ecInstance, "readOnly", false);

                if (String.IsNullOrEmpty(strName))
                {
                    string strError = Strings.NameOfNewPropertyIsNotSpecified;
                    throw new ProgrammerException(strError);
                }

                if (String.IsNullOrEmpty(strTypeName))
                {
                    string strError = Strings.TypeOfNewPropertyIsNotSpecified;
                    throw new ProgrammerException(strError);
                }

                // The display label is translated to a class name here in the same way as on the
                // modification path above.
                string showClassMode = "";
                if (System.Configuration.ConfigurationManager.AppSettings["AlwaysDisplayClassNames"] == null)
                {
                    showClassMode = "0";
                }
                else
                {
                    showClassMode = System.Configuration.ConfigurationManager.AppSettings["AlwaysDisplayClassNames"].ToString();
                }
                if (showClassMode != "1")
                {
                    bool isDone = false;
                    ArrayList allSchemas = new ArrayList();
                    allSchemas.AddRange(workspace.Schemas);
                    allSchemas.AddRange(workspace.SupplementedSchemas);
                    foreach (IECSchema curSchema in workspace.Schemas)
                    {
                        foreach (IECSchema curRefSchema in curSchema.GetReferencedSchemas())
                        {
                            if (!allSchemas.Contains(curRefSchema))
                            {
                                allSchemas.Add(curRefSchema);
                            }
                        }
                    }
                    foreach (IECSchema curSchema in allSchemas)
                    {
                        foreach (IECClass tmpClass in curSchema.GetClasses())
                        {
                            ECClass spClass = (ECClass)tmpClass;
                            if (strTypeName == curSchema.NamespacePrefix + ":" + spClass.DisplayLabel)
                            {
                                strTypeName = curSchema.NamespacePrefix + ":" + spClass.Name;
                                isDone = true;
                                break;
                            }
                        }
                        if (isDone)
                        {
                            break;
                        }
                    }
                }

                // Type lookup failures are passed through ThrowingPolicy, and an unresolved type
                // still falls back to string or to a string array.
                IECType ecType = null;
                try
                {
                    if (bIsArray)
                    {
                        IECType elemType = TypeFromString(ecSchema, strTypeName, workspace);
                        if (null != elemType)
                        {
                            ecType = new ECArrayType(elemType, minOccurs, mMaxOccurs);
                        }
                    }
                    else
                    {
                        ecType = TypeFromString(ecSchema, strTypeName, workspace);

                     }
                }
                catch (System.Exception ex)
                {
                    throw ThrowingPolicy.Apply(ex);
                }

                if (null == ecType)
                {
                    if (bIsArray)
                    {
                        IECType elemType = TypeFromString(ecSchema, "string", workspace);
                        ecType = new ECArrayType(elemType, minOccurs, mMaxOccurs);
                    }
                    else
                    {
                        ecType = TypeFromString(ecSchema, "string", workspace);
                    }
                }

                // A factory failure is wrapped with the property name and the requested type name,
                // and the inner exception is kept.
                IECProperty ecNewProperty = null;
                try
                {
                    ecNewProperty = this.SchemaFactory.CreateProperty(ecClass, strName, ecType);
                }
                catch (System.Exception ex)
                {
                    string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotCreateProperty0OfType1, strName, strTypeName);
                    strError += ": " + ex.Message;
                    throw new ProgrammerException(strError, ex);
                }

                // As for classes, an empty label becomes null and a null description becomes the
                // empty string.
                if (strDisplayLabel != null)
                {
                    if (string.IsNullOrEmpty(strDisplayLabel))
                    {
                        ecNewProperty.DisplayLabel = null;
                    }
                    else
                    {
                        ecNewProperty.DisplayLabel = strDisplayLabel;
                    }
                }
                else
                {
                    ecNewProperty.DisplayLabel = null;
                }
                ecNewProperty.Description = strDescription != null ? strDescription : "";

                ecNewProperty.IsReadOnly = bReadOnly;

                // The property is added only if the class has no local property of that name, and
                // derived classes are then updated. Any failure in this block is wrapped with the
                // property and class names.
                try
                {
                    if (ecClass.FindLocalProperty(ecNewProperty.Name) == null)
                    {
                        ecClass.Add(ecNewProperty);
                    }
                    else
                    {
                        string strError = string.Format(CultureInfo.CurrentUICulture, ": {0}", Strings.PropertyAlreadyInClass);
                        throw new ProgrammerException(strError);
                    }

                    string.Concat(string.Format(CultureInfo.CurrentUICulture, Strings.Property0AddedTo1Class,
                        strPropertyName, FormatClassFullName(ecClass)), ".");

                    this.UpdatePropertiesInDerivedClasses(ecClass, ecNewProperty.Name, workspace);

                }
                catch (System.Exception ex)
                {
                    string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotAddProperty0ToClass1,
                        ecNewProperty.Name, FormatClassFullName(ecClass));
                    strError += ": " + ex.Message;
                    throw new ProgrammerException(strError, ex);
                }

                // When the new property is flagged as overriding, it is removed and rebuilt
                // through AddNewOverrideClass; the inline comment below gives the reason.
                IECPropertyValue pecPropOverride = ((IECValueContainer)ecInstance)["Overrides"];
                if (null != pecPropOverride && !pecPropOverride.IsNull && Convert.ToBoolean(pecPropOverride.NativeValue, CultureInfo.InvariantCulture))
                {
                    ecClass.Remove(strPropertyName);
                    //after removing property it should be added. Otherwise property will be deleted on ui and will not appear until 'Refresh' is clicked         
                    AddNewOverrideClass(ecInstance, ecSchema, ecClass, strPropertyName, workspace);
                    return;

                }
            }
            else if (ChangeSetElementState.Deleted == elState)
            {
                // A property is deleted only from the class that declares it, as reported by
                // ReadIECSchema.GetOriginClass, and derived classes are then refreshed. An
                // inherited property with a plain id throws. A consolidated id on an inherited
                // property causes no change.
                IECClass originClass = ReadIECSchema.GetOriginClass(ecClass, ecProperty, false, false);
                if (originClass == ecClass)
                {
                    ecClass.Remove(strPropertyName);

                    string.Concat(string.Format(CultureInfo.CurrentUICulture, Strings.Property0RemovedFrom1Class,
                        strPropertyName, FormatClassFullName(ecClass)), ".");

                    this.UpdatePropertiesInDerivedClasses(ecClass, strPropertyName, workspace);
                }
                else if (!InstanceIdWrapper.IsConsolidated(ecInstance.InstanceId))
                {
                    string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotFindProperty0InClass1,
                        strPropertyName, FormatClassFullName(ecClass)) + ".";
                    throw new ProgrammerException(strError);
                }
            }
        }

        /// <summary>
        /// Builds and adds a property from the instance's Name, DisplayLabel, Description, IsArray,
        /// MinOccurs, MaxOccurs and TypeName, as the new-property path does but without display
        /// label translation. Used to rebuild an overriding property after it has been removed.
        /// </summary>
        public void AddNewOverrideClass(IECInstance ecInstance, IECSchema ecSchema, IECClass ecClass, string strPropertyName, ECClassEditorWorkspace workspace)
        {
            string strName = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["Name"]);
            string strDisplayLabel = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["DisplayLabel"]);
            string strDescription = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["Description"]);
            // Convert.ToBoolean of a null native value yields false, so a null IsArray value means
            // a scalar.
            bool bIsArray = Convert.ToBoolean(((IECValueContainer)ecInstance)["IsArray"].NativeValue);
            uint minOccurs = uint.Parse(((IECValueContainer)ecInstance)["MinOccurs"].StringValue);
            string maxOccurs = ((IECValueContainer)ecInstance)["MaxOccurs"].StringValue;
            uint mMaxOccurs = maxOccurs == Strings.Unbounded ? uint.MaxValue : uint.Parse(maxOccurs);
            string strTypeName = ECPersistenceUtility.GetStringValue(((IECValueContainer)ecInstance)["TypeName"]);

            if (String.IsNullOrEmpty(strName))
            {
                string strError = Strings.NameOfNewPropertyIsNotSpecified;
                throw new ProgrammerException(strError);
            }

            if (String.IsNullOrEmpty(strTypeName))
            {
                string strError = Strings.TypeOfNewPropertyIsNotSpecified;
                throw new ProgrammerException(strError);
            }

            // Exceptions from type lookup are swallowed here, so any lookup problem leads to the
            // string fallback below.
            IECType ecType = null;
            try
            {
                if (bIsArray)
                {
                    IECType elemType = TypeFromString(ecSchema, strTypeName, workspace);
                    if (null != elemType)
                    {
                        ecType = new ECArrayType(elemType, minOccurs, mMaxOccurs);
                    }
                }
                else
                {
                    ecType = TypeFromString(ecSchema, strTypeName, workspace);
                }
            }
            catch { }

            if (null == ecType)
            {
                if (bIsArray)
                {
                    IECType elemType = TypeFromString(ecSchema, "string", workspace);
                    ecType = new ECArrayType(elemType, minOccurs, mMaxOccurs);
                }
                else
                {
                    ecType = TypeFromString(ecSchema, "string", workspace);
                }
            }

            // A factory failure is wrapped with the name and the requested type, and the inner
            // exception is kept.
            IECProperty ecNewProperty = null;
            try
            {
                ecNewProperty = this.SchemaFactory.CreateProperty(ecClass, strName, ecType);
            }
            catch (System.Exception ex)
            {
                string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotCreateProperty0OfType1, strName, strTypeName);
                strError += ": " + ex.Message;
                throw new ProgrammerException(strError, ex);
            }

            if (strDisplayLabel != null)
            {
                if (string.IsNullOrEmpty(strDisplayLabel))
                {
                    ecNewProperty.DisplayLabel = null;
                }
                else
                {
                    ecNewProperty.DisplayLabel = strDisplayLabel;
                }
            }
            else
            {
                ecNewProperty.DisplayLabel = null;
            }
            ecNewProperty.Description = strDescription != null ? strDescription : "";

            // The add fails with an error when a local property of the same name already exists.
            // Derived classes are refreshed after a successful add.
            try
            {
                if (ecClass.FindLocalProperty(ecNewProperty.Name) == null)
                {
                    ecClass.Add(ecNewProperty);
                }
                else
                {
                    string strError = string.Format(CultureInfo.CurrentUICulture, ": {0}", Strings.PropertyAlreadyInClass);
                    throw new ProgrammerException(strError);
                }

                string.Concat(string.Format(CultureInfo.CurrentUICulture, Strings.Property0AddedTo1Class,
                    strPropertyName, FormatClassFullName(ecClass)), ".");

                this.UpdatePropertiesInDerivedClasses(ecClass, ecNewProperty.Name, workspace);

            }
            catch (System.Exception ex)
            {
                string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotAddProperty0ToClass1,
                    ecNewProperty.Name, FormatClassFullName(ecClass));
                strError += ": " + ex.Message;
                throw new ProgrammerException(strError, ex);
            }

        }

        /// <summary>
        /// Applies a change from the ECInstance to the non-supplemental IECCustomAttribute
        /// </summary>
        /// <param name="strSchemaName">Name of the existing schema</param>
        /// <param name="strClassName">Name of the existing class (can be null if applied to a schema)</param>
        /// <param name="strPropertyName">Name of the existing property (can be null if applied to a class or schema)</param>
        /// <param name="strAttributeClassSchema">Name of the schema for the CustomAttribute</param>
        /// <param name="strAttributeClass">Name of the CustomAttribute class</param>
        /// <param name="ecInstance">The CustomAttributeDef ECInstance</param>
        /// <param name="elState">The state of the ECInstance</param>
        /// <param name="changeSet">The ChangeSet</param>
        /// <param name="supressLog">Suppress messages to the log</param>
        /// <param name="workspace">The current CEWorkspace</param>
        private static void CommitECCustomAttributeProperty(string strSchemaName, string strClassName, string strPropertyName, string strAttributeClassSchema, string strAttributeClass, IECInstance ecInstance, ChangeSetElementState elState, ChangeSet changeSet, bool supressLog, ECClassEditorWorkspace workspace)
        {
            // A clone with a blank instance id is what a new attribute is attached as. The custom
            // attribute id is rebuilt only for error messages.
            IECInstance ecCAInstance = ecInstance.Clone() as IECInstance;
            ecCAInstance.InstanceId = "";
            string strCAInstanceID = InstanceIdWrapper.CreateCustomAttributeInstanceID(strSchemaName, strClassName, strPropertyName, strAttributeClassSchema, strAttributeClass);

            IECSchema ecSchema = workspace.GetSchemaFromWholeList(strSchemaName, false);

            IECSchema ecAttributeClassSchema = workspace.GetSchemaFromWholeList(strAttributeClassSchema, true);

            // When the attribute schema name is - and no schema of that name exists, the attribute
            // class is looked up in the holder schema. If the class is not there, the clone's own
            // class definition schema is used.
            if (strAttributeClassSchema == "-" && ecAttributeClassSchema == null)
            {
                IECClass ecClass = ecSchema[strAttributeClass];

                if (ecClass == null)
                {
                    ecAttributeClassSchema = ecCAInstance.ClassDefinition.Schema;
                }
                else
                {
                    ecAttributeClassSchema = ecSchema;
                }
            }

            if (null == ecAttributeClassSchema)
            {
                string strError = string.Format(CultureInfo.CurrentUICulture, Strings.ErrorCommittingChangesInCustomAttributeID0, strCAInstanceID);
                strError += ": ";
                strError = strError + string.Format(CultureInfo.CurrentUICulture, Strings.Schema0IsNotExplicitlyOpened, strAttributeClassSchema) + ".";
                throw new ProgrammerException(strError);
            }

            // The attribute class is resolved by name in that schema. It may be null, and the
            // later attribute calls receive it as it is.
            IECClass ecAttributeClass = ecAttributeClassSchema[strAttributeClass];

            //This should not fail because we are opening the schemas in the same order as they were when the CustomAttributes were created.
            if (null == ecSchema)
            {
                string strError = string.Format(CultureInfo.CurrentUICulture, Strings.ErrorCommittingChangesInCustomAttributeID0, strCAInstanceID);
                strError += ": ";
                strError = strError + string.Format(CultureInfo.CurrentUICulture, Strings.Schema0IsNotExplicitlyOpened, strSchemaName) + ".";
                throw new ProgrammerException(strError);
            }

            IECCustomAttributeContainer CAContainer = null;

            //Find the CustomAttributeContainer.
            IECClass ecAttributeHolderClass = null;
            // The container is chosen from the names. No class name means the schema. A class with
            // a property name means that property, or the source or target constraint when the
            // name is ECRelationshipSourceDef or ECRelationshipTargetDef. A class name alone means
            // the class. An unknown holder class returns without any change.
            if (!String.IsNullOrEmpty(strClassName))
            {
                ecAttributeHolderClass = ecSchema[strClassName];
                if (ecAttributeHolderClass == null)
                {
                    return;           
                }

                if (!String.IsNullOrEmpty(strPropertyName))
                {
                    if (strPropertyName == "ECRelationshipSourceDef" || strPropertyName == "ECRelationshipTargetDef")
                    {
                        IECRelationshipClass ecRelClass = ecAttributeHolderClass as IECRelationshipClass;
                        if (null != ecRelClass)
                        {
                            if (strPropertyName == "ECRelationshipSourceDef")
                            {
                                CAContainer = ecRelClass.Source;
                            }
                            else
                            {
                                CAContainer = ecRelClass.Target;
                            }
                        }
                    }
                    else
                    {
                        CAContainer = ecAttributeHolderClass[strPropertyName];
                    }
                }
                else
                {
                    CAContainer = ecAttributeHolderClass;
                }
            }
            else
            {
                CAContainer = ecSchema;
            }


            // The container's description, used only in messages, depends on the container's kind.
            if (null != CAContainer)
            {
                string strContainerName = String.Empty;

                if (CAContainer is IECSchema)
                {
                    strContainerName = string.Format(CultureInfo.CurrentUICulture, Strings._0Schema, ecSchema.FullName);
                }
                else if (CAContainer is IECClass)
                {
                    strContainerName = string.Format(CultureInfo.CurrentUICulture, Strings._0Class, FormatClassFullName(ecAttributeHolderClass));
                }
                else if (CAContainer is IECProperty)
                {
                    IECProperty ecProperty = CAContainer as IECProperty;
                    if (ecProperty != null)
                    {
                        strContainerName = string.Format(CultureInfo.CurrentUICulture, Strings._0Property, FormatPropertyFullName(ecAttributeHolderClass, ecProperty));
                    }
                }
                else
                {
                    if (strPropertyName == "ECRelationshipSourceDef")
                    {
                        strContainerName = string.Format(CultureInfo.CurrentUICulture, Strings.sourceOf0Relationship, FormatClassFullName(ecAttributeHolderClass));
                    }
                    else if (strPropertyName == "ECRelationshipTargetDef")
                    {
                        strContainerName = string.Format(CultureInfo.CurrentUICulture, Strings.targetOf0Relationship, FormatClassFullName(ecAttributeHolderClass));
                    }
                }

                string strMaxArrayError = null;
                if (ChangeSetElementState.Modified == elState)
                {
                    IECInstance ecCustomAttribute = null;
                    // For a consolidated id the effective attribute is read, which may come from a
                    // supplemental schema. Otherwise only the primary attribute list is searched.
                    if (InstanceIdWrapper.IsConsolidated(ecInstance.InstanceId))
                    {
                        ecCustomAttribute = CAContainer.GetCustomAttributes(ecAttributeClass);
                    }
                    else
                    {
                        ecCustomAttribute = CAContainer.GetPrimaryCustomAttributes(ecAttributeClass);
                    }

                    if (null == ecCustomAttribute)
                    {
                        string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotFindCustomAttribute0In, FormatClassFullName(ecAttributeClass));
                        strError = strError + " " + strContainerName + ".";
                        throw new ProgrammerException(strError);
                    }

                    // Each changed value is copied into the live attribute by its access string.
                    IEnumerator enProperties = changeSet.GetChangedPropertiesEnumerator(ecInstance);

                    IECPropertyValue changedProperty = null;
                    while (enProperties.MoveNext())
                    {
                        changedProperty = enProperties.Current as IECPropertyValue;

                        // A value inside an array first has the array's element count checked
                        // against the array type's bounds. With MinOccurs 1 and MaxOccurs 3, four
                        // elements throw before that value is copied.
                        if (changedProperty.Container != null && changedProperty.Container is IECArrayValue)
                        {
                            IECArrayValue arrayValue = changedProperty.Container as IECArrayValue;

                            //  this is an array
                            int arraySize = ((ECArrayValue)changedProperty.Container).Count;
                            uint maxOccurs = ((ECArrayType)((IECValueContainer)ecInstance)[changedProperty.AccessString].Property.Type).MaxOccurs;
                            uint minOccurs = ((ECArrayType)((IECValueContainer)ecInstance)[changedProperty.AccessString].Property.Type).MinOccurs;
                            if (arraySize < minOccurs)
                            {
                                strMaxArrayError = string.Format(CultureInfo.CurrentUICulture, Strings.Property0CannotHaveLessThan1ElementsInArray, arrayValue.AccessString, minOccurs.ToString(CultureInfo.CurrentUICulture)) + ".";
                                throw new ProgrammerException(strMaxArrayError);
                            }
                            if (arraySize > maxOccurs)
                            {
                                strMaxArrayError = string.Format(CultureInfo.CurrentUICulture, Strings.Property0CannotHaveGreaterThan1ElementsInArray, arrayValue.AccessString, maxOccurs.ToString(CultureInfo.CurrentUICulture)) + ".";
                                throw new ProgrammerException(strMaxArrayError);
                            }
                        }

                        ECClassEditorSchemaFactory.SetPropValue(ecCustomAttribute[changedProperty.AccessString], changedProperty);
                    }
                }
                else if (ChangeSetElementState.New == elState)
                {
                    // For the - schema, a fresh instance of the resolved attribute class is built
                    // and each value of the clone is copied into it, with copy failures traced and
                    // skipped. Otherwise the blank-id clone is attached as it is.
                    if (strAttributeClassSchema == "-")
                    {
                        IECInstance newCustomAttribute = ecAttributeClass.CreateInstance();

                        IEnumerator enProperties = ((IECValueContainer)ecCAInstance).GetEnumerator(true);
                        enProperties.Reset();
                        while (enProperties.MoveNext())
                        {
                            try
                            {
                                IECPropertyValue changedProperty = enProperties.Current as IECPropertyValue;
                                ECClassEditorSchemaFactory.SetPropValue(((IECValueContainer)newCustomAttribute)[changedProperty.AccessString], changedProperty);
                            }
                            catch (System.Exception exp)
                            {
                                Trace.WriteLine(exp.Message);
                                Trace.WriteLine(exp.StackTrace);
                            }
                        }
                        CAContainer.SetCustomAttribute(newCustomAttribute);
                    }
                    else
                    {
                        CAContainer.SetCustomAttribute(ecCAInstance);
                    }
                    strMaxArrayError = string.Format(CultureInfo.CurrentUICulture, Strings.CustomAttribute0AddedTo, FormatClassFullName(ecAttributeClass)) + " " + strContainerName + ".";
                }
                else if (ChangeSetElementState.Deleted == elState)
                {
                    // Deletion removes the attribute by its class; removing one that is not there
                    // raises no error.
                    if (CAContainer.RemoveCustomAttribute(ecAttributeClass))
                    {
                        strMaxArrayError = string.Format(CultureInfo.CurrentUICulture, Strings.CustomAttribute0RemovedFrom, FormatClassFullName(ecAttributeClass)) + " " + strContainerName + ".";
                    }
                }
            }
            else
            {
                // No container could be resolved, for example because the property name is
                // unknown, so the attribute id is reported as not found.
                string strError = string.Format(CultureInfo.CurrentUICulture, Strings.CannotFindCustomAttributeID0, strCAInstanceID);
                throw new ProgrammerException(strError);
            }

        }

        /// <summary>
        /// Applies a change from the ECInstance to the non-supplemental IECRelationshipConstraint
        /// </summary>
        /// <param name="ecInstance">The RelationshipConstraint ECInstance</param>
        /// <param name="elState">The state of the ECInstance</param>
        /// <param name="changeSet">The ChangeSet</param>
        /// <param name="supressLog">Suppress messages to the log</param>
        /// <param name="workspace">The current CEWorkspace</param>
        private void CommitECRelationshipConstriantProperty(IECInstance ecInstance, ChangeSetElementState elState, ChangeSet changeSet, bool supressLog, ECClassEditorWorkspace workspace)
        {
            // Deleted constraint definitions cause no change here; a constraint is part of its
            // relationship class.
            if (elState == ChangeSetElementState.Deleted)
            {
                return;
            }

            // The meta class name tells source from target, and the id names the schema and the
            // relationship class.
            bool bSourceRelShip = ("ECRelationshipSourceDef" == ecInstance.ClassDefinition.Name);
            string strSchemaName = null;
            string strClassName = null;
            string strPrivate = null;
            InstanceIdWrapper.ParseInstanceID(ecInstance.InstanceId, out strSchemaName, out strClassName, out strPrivate);

            string strErrorMsg = string.Format(
                CultureInfo.CurrentUICulture,
                bSourceRelShip ? Strings.ErrorCommittingChangesInSourceOf0Relationship : Strings.ErrorCommittingChangesInTargetOf0Relationship,
                strSchemaName + "\\" + strClassName);

            IECSchema ecSchema = workspace.GetSchemaFromWholeList(strSchemaName, false);
            if (null == ecSchema)
            {
                string strError = strErrorMsg + ": ";
                strError = strError + string.Format(CultureInfo.CurrentUICulture, Strings.Schema0IsNotExplicitlyOpened, strSchemaName) + ".";
                throw new ProgrammerException(strError);
            }

            // The class must exist and be a relationship class.
            IECRelationshipClass ecRelShipClass = ecSchema[strClassName] as IECRelationshipClass;
            if (null == ecRelShipClass)
            {
                string strError = strErrorMsg + ": ";
                strError = strError + string.Format(CultureInfo.CurrentUICulture, Strings.CannotFindRelationshipClass0InSchema1, strClassName, strSchemaName) + ".";
                throw new ProgrammerException(strError);
            }

            IECRelationshipConstraint ecRelationshipConstraint = bSourceRelShip ? ecRelShipClass.Source : ecRelShipClass.Target;

            // A new constraint definition applies every value it holds. RoleLabel, IsPolymorphic
            // and Cardinality are parsed from text, so an unparsable flag or cardinality throws.
            if (ChangeSetElementState.New == elState)
            {
                bool updatedClassConstraints = false;
                foreach (IECPropertyValue pecProp in (IECInstance)ecInstance)
                {
                    switch (pecProp.AccessString)
                    {
                        case "RoleLabel":
                            ecRelationshipConstraint.RoleLabel = ECPersistenceUtility.GetStringValue(pecProp);
                            break;
                        case "IsPolymorphic":
                            ecRelationshipConstraint.IsPolymorphic = Boolean.Parse(ECPersistenceUtility.GetStringValue(pecProp));
                            break;
                        case "Cardinality":
                            ecRelationshipConstraint.Cardinality = (IECRelationshipCardinality)RelationshipCardinality.Parse(ECPersistenceUtility.GetStringValue(pecProp));
                            break;
                    }

                    // The ConstraintClasses array contributes several values, but the constraint's
                    // classes are rebuilt from the whole array only once, on the first such value.
                    // The relationship's domain flag is recomputed at the same time.
                    if ((pecProp.AccessString.StartsWith("ConstraintClasses", StringComparison.Ordinal)) && (!updatedClassConstraints))
                    {
                        updatedClassConstraints = true;
                        IECArrayValue ConstraintClasses = ((IECValueContainer)ecInstance)["ConstraintClasses"] as IECArrayValue;
                        UpdateConstraintClasses(ecRelShipClass, ConstraintClasses, bSourceRelShip, supressLog);
                        UpdateRelationShipIsDomainClassAttribute(ecRelShipClass);
                    }
                }
            }
            else if (ChangeSetElementState.Modified == elState || ChangeSetElementState.Deleted == elState)
            {
                bool updatedClassConstraints = false;
                // For modifications only the changed values are applied, with the same single
                // rebuild of the constraint classes.
                IEnumerator enProperties = changeSet.GetChangedPropertiesEnumerator(ecInstance);
                while (enProperties.MoveNext())
                {
                    IECPropertyValue changedProperty = enProperties.Current as IECPropertyValue;
                    switch (changedProperty.AccessString)
                    {
                        case "RoleLabel":
                            ecRelationshipConstraint.RoleLabel = ECPersistenceUtility.GetStringValue(changedProperty);
                            break;
                        case "IsPolymorphic":
                            ecRelationshipConstraint.IsPolymorphic = Boolean.Parse(ECPersistenceUtility.GetStringValue(changedProperty));
                            break;
                        case "Cardinality":
                            ecRelationshipConstraint.Cardinality = (IECRelationshipCardinality)RelationshipCardinality.Parse(ECPersistenceUtility.GetStringValue(changedProperty));
                            break;
                    }

                    if ((changedProperty.AccessString.StartsWith("ConstraintClasses", StringComparison.Ordinal)) && (!updatedClassConstraints))
                    {
                        updatedClassConstraints = true;
                        IECArrayValue ConstraintClasses = ((IECValueContainer)ecInstance)["ConstraintClasses"] as IECArrayValue;
                        UpdateConstraintClasses(ecRelShipClass, ConstraintClasses, bSourceRelShip, supressLog);
                        UpdateRelationShipIsDomainClassAttribute(ecRelShipClass);
                    }
                }
            }

        }

        /// <summary>
        /// A relationship class is a domain class exactly when both its source and its target name
        /// at least one class. With one source class and no target class it becomes a non-domain
        /// class.
        /// </summary>
        private static void UpdateRelationShipIsDomainClassAttribute(IECRelationshipClass relClass)
        {
            if (relClass.Source.GetClassCount() != 0 && relClass.Target.GetClassCount() != 0)
            {
                relClass.IsDomainClass = true;
            }
            else
            {
                relClass.IsDomainClass = false;
            }
        }

        /// <summary>
        /// Replaces all classes of the chosen constraint with those listed in the array. Classes
        /// are resolved through the session of the active commit connection, and unresolved names
        /// or classes AddClass rejects are skipped. Each added class has its key properties reset
        /// and filled from its entry's KeyProperties array.
        /// </summary>
        private static void UpdateConstraintClasses(IECRelationshipClass relClass, IECArrayValue newConstraintClasses, bool isSource, bool supressLog)
        {
            IECRelationshipConstraint constraint = isSource ? relClass.Source : relClass.Target;

            // Entries are keyed by class name. Hashtable iteration order is unspecified, so
            // classes may be re-added in a different order from the array.
            Hashtable htNewClasses = CreateConstraintClassesMap(newConstraintClasses);

            constraint.ClearClasses();

            foreach (string strConstraintClassName in htNewClasses.Keys)
            {
                IECRelationshipConstraintClass constraintClass = null;
                IECClass addClass = ECPersistenceUtility.GetClass(m_connection.Session, strConstraintClassName, true);
                
                if (addClass != null)
                {
                    //Add the class
                    try
                    {
                        constraintClass = constraint.AddClass(addClass);
                    }
                    catch 
                    {
                        continue;
                    }

                    //Add the KeyProperties
                    constraintClass.ClearKeyProperties();
                    IECArrayValue keyProperties = ((IECValueContainer)(IECStructValue)htNewClasses[strConstraintClassName])["KeyProperties"] as IECArrayValue;

                    if (null != keyProperties)
                    {
                        foreach (IECPropertyValue keyProperty in keyProperties)
                        {
                            constraintClass.AddKeyProperty(keyProperty.StringValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each ClassName to its struct entry. A null array gives an empty map, entries
        /// without a class name are skipped, and a repeated name keeps its first entry.
        /// </summary>
        private static Hashtable CreateConstraintClassesMap(IECArrayValue constraintClasses)
        {
            Hashtable htConstraintClasses = new Hashtable();
            if (null != constraintClasses)
            {
                foreach (IECPropertyValue pecProp in constraintClasses)
                {
                    IECStructValue constraintClass = (IECStructValue)pecProp;
                    string strClassName = ECPersistenceUtility.GetStringValue(((IECValueContainer)constraintClass)["ClassName"]);
                    if (null != strClassName && false == htConstraintClasses.Contains(strClassName))
                    {
                        htConstraintClasses.Add(strClassName, constraintClass);
                    }
                }
            }
            return htConstraintClasses;
        }

        /// <summary>
        /// Sets the type converters on the IECProperties of the metaschema
        /// </summary>
        /// <param name="schema">The current IECSchema of the workspace</param>
        private void SetTypeConverters(IECSchema schema)
        {
            // Runs once per application domain. For each property of each meta schema class,
            // GetTypeConverter is asked first, and it may also set validators. If it returns a
            // converter type, an extended type named after the property plus ExType is created
            // with that converter and attached; otherwise a type editor is requested in the same
            // way.
            if (bTypeConvertersAdded)
            {
                return;
            }

            bTypeConvertersAdded = true;
            IECClass[] allClasses = schema.GetClasses();

            for (int classIndex = 0; classIndex < allClasses.Length; classIndex++)
            {
                IEnumerator enClassProperties = allClasses[classIndex].GetEnumerator(false);
                enClassProperties.Reset();

                while (enClassProperties.MoveNext())
                {
                    IECProperty property = enClassProperties.Current as IECProperty;

                    Type typeConverterType = GetTypeConverter(allClasses[classIndex], property);
                    if (null != typeConverterType)
                    {
                        IECInstance extendedType = ECPropertyPane.CreateExtendedType(property.Name + "ExType"); //Need it to be unique per property
                        ECPropertyPane.SetExtendedTypeTypeConverter(extendedType, typeConverterType);
                        ECPropertyPane.SetExtendedType(property, extendedType);
                        continue;
                    }

                    Type typeEditorType = GetTypeEditor(allClasses[classIndex], property);
                    if (null != typeEditorType)
                    {
                        IECInstance extendedType = ECPropertyPane.CreateExtendedType(property.Name + "ExType"); //Need it to be unique per property
                        ECPropertyPane.SetExtendedTypeWinFormUIEditor(extendedType, typeEditorType);
                        ECPropertyPane.SetExtendedType(property, extendedType);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses a converter for one meta schema property by class and property name. As a side
        /// effect it sets validators, refresh or reload flags, and standard integer values. Only
        /// MinOccurs and MaxOccurs of ECPropertyDef return a converter type; every other case
        /// returns null.
        /// </summary>
        private static Type GetTypeConverter(IECClass ecClass, IECProperty ecProp)
        {
            Type converterType = null;

            // TypeName of ECPropertyDef and BaseClasses of ECClassDef match but change nothing,
            // which also keeps the later branches from being tested for them.
            if (ecClass.Name == "ECPropertyDef" && ecProp.Name == "TypeName")
            {
            }
            else if (ecClass.Name == "ECClassDef" && ecProp.Name == "BaseClasses")
            {
            }
            else if (ecClass.Name == "ECSchemaDef" && ecProp.Name == "Name")
            {
                // Name properties get a validator for their kind and are flagged to refresh the
                // pane when they change.
                ecProp.Validator = new IECValidatorDelegate(PropValidator.ValidateSchemaName);
                ECPropertyPane.SetRequiresRefresh(ecProp);
            }
            else if ((ecClass.Name == "ECClassDef" || ecClass.Name == "ECRelationshipClassDef") && ecProp.Name == "Name")
            {
                ecProp.Validator = new IECValidatorDelegate(PropValidator.ValidateClassName);
                ECPropertyPane.SetRequiresRefresh(ecProp);
            }
            else if (ecClass.Name == "ECPropertyDef" && ecProp.Name == "Name")
            {
                ecProp.Validator = new IECValidatorDelegate(PropValidator.ValidatePropertyName);
                ECPropertyPane.SetRequiresRefresh(ecProp);
            }
            else if (ecClass.Name == "ECRelationshipClassDef" && ecProp.Name == "Strength")
            {
                // must use int, not string
                ECPropertyPane.SetStandardIntValues(ecProp, true,
                    new string[]{(StrengthType.Referencing).ToString(), (StrengthType.Holding).ToString(), (StrengthType.Embedding).ToString()},
                    new int[] {(int)StrengthType.Referencing, (int)StrengthType.Holding, (int)StrengthType.Embedding});
            }
            else if (ecClass.Name == "ECRelationshipClassDef" && ecProp.Name == "StrengthDirection")
            {
                // must use int, not string
                ECPropertyPane.SetStandardIntValues(ecProp, true, 
                    new string[]{Strings.Forward, Strings.Backward},
                    new int[]{(int)RelatedInstanceDirection.Forward, (int)RelatedInstanceDirection.Backward});
            }
            else if (ecClass.Name == "ECPropertyDef" && (ecProp.Name == "MinOccurs" || ecProp.Name == "MaxOccurs"))
            {
                ecProp.Validator = new IECValidatorDelegate(PropValidator.ValidateArrayPropertyCount);
                // MaxOccurs gets MaxOccursConverter and MinOccurs gets MinOccursConverter; both
                // share the array count validator.
                converterType = (ecProp.Name == "MaxOccurs") ? typeof(MaxOccursConverter) : typeof(MinOccursConverter);
            }
            else if ((ecClass.Name == "ECClassDef" || ecClass.Name == "ECPropertyDef") && ecProp.Name == "DisplayLabel")
            {
                ecProp.Validator = new IECValidatorDelegate(PropValidator.ValidateClassPropDisplayLabel);
            }
            else if (ecClass.Name == "ECSchemaDef" && ecProp.Name == "DisplayLabel")
            {
                ecProp.Validator = new IECValidatorDelegate(PropValidator.ValidateSchemaDisplayLabel);
            }
            else if (ecClass.Name == "ECPropertyDef" && ecProp.Name == "IsArray")
            {
                // A change to IsArray flags the pane for a reload rather than a refresh.
                ecProp.Validator = new IECValidatorDelegate(PropValidator.ValidateIsArrayProperty);
                ECPropertyPane.SetRequiresReload(ecProp);
            }

            return converterType;
        }

        /// <summary>
        /// Returns null for every property, so SetTypeConverters never attaches a type editor.
        /// </summary>
        private Type GetTypeEditor(IECClass ecClass, IECProperty ecProp)
        {
            return null;
        }


        /// <summary>
        /// Rebuilds the supplementation of every supplemented schema in the workspace, restricted
        /// to ecClasses when they are given.
        /// </summary>
        private void UpdateAllSupplementedSchema(ECClassEditorWorkspace workspace, IECClass[] ecClasses)
        {
            string FullSchemaName;

            foreach (IECSchema supSchema in workspace.SupplementedSchemas)
            {
                FullSchemaName = ECObjects.ECObjects.FormatFullSchemaName(supSchema);
                this.UpdateSupplementedSchema(ecClasses, FullSchemaName, workspace);
            }
        }


        /// <summary>
        /// Reapplies the supplemental schemas to one primary schema. FileInfo attributes are taken
        /// off the primary and each supplemental schema while merging, and restored in the finally
        /// block.
        /// </summary>
        private void UpdateSupplementedSchema(IECClass[] ecClasses, string FullSchemaName, ECClassEditorWorkspace workspace)
        {
            ECClassEditorWorkspace.CVEntry cventry = workspace.GetCVEntryfromCVListByPrimarySchemaFullName(FullSchemaName);

            // A schema that is not the primary of a workspace entry raises ArgumentException.
            if (null == cventry)
            {
                throw ThrowingPolicy.Apply(new System.ArgumentException(Strings.PropertyEnumeratorNullValues, "enProperties"));

            }

            List<IECSchema> supSchemas = new List<IECSchema>();

            foreach (ECClassEditorWorkspace.Entry curEntry in cventry.SupplementalSchemasEntries)
            {
                supSchemas.Add(curEntry.ECSchema);
            }


            IECSchema Schema = cventry.PrimarySchemaEntry.ECSchema;

            // A copy of each FileInfo is kept, in order, before the attribute is removed, so the
            // finally block restores the same copies whatever happens in between.
            IECInstance fileInfoInstance = Schema.GetPrimaryCustomAttributes("FileInfo");
            IECInstance fileInfoInstanceCopy = null;
            IList<IECInstance> supFileInfoInstanceCopy = new List<IECInstance>(supSchemas.Count);

            if (fileInfoInstance != null)
            {
                fileInfoInstanceCopy = ReadIECSchema.CreateCopyOfAttribute(fileInfoInstance, string.Empty, true);
                Schema.RemoveCustomAttribute(fileInfoInstance.ClassDefinition);
            }

            IECInstance supFileInfo = null;
           
            foreach (IECSchema supSchema in supSchemas)
            {
                supFileInfo = supSchema.GetPrimaryCustomAttributes("FileInfo");
                if (null != supFileInfo)
                {
                    supFileInfoInstanceCopy.Add(ReadIECSchema.CreateCopyOfAttribute(supFileInfo, string.Empty, true));
                    supSchema.RemoveCustomAttribute(supFileInfo.ClassDefinition);
                }
            }

            SupplementedSchemaBuilder supBuilder = new SupplementedSchemaBuilder();

            string strError;
            Dictionary<string, object> extendedBuilderParameter = new Dictionary<string, object>();

            try
            {
                // The builder receives the session in its extended parameters.
                extendedBuilderParameter.Add("session", workspace.RepositoryConnection.Session);

              
                // With a class list, only the names of classes whose schema equals the primary
                // schema, or can supplement it, are passed, restricting the update to those
                // classes. Without a list the whole schema is updated. Nothing is merged when
                // there are no supplemental schemas.
                if (null != ecClasses)
                {
                    List<string> affectedClassesList = new List<string>();
                    foreach (IECClass classToTest in ecClasses)
                    {
                        if (ECSchemaHelper.AreEqual(classToTest.Schema, Schema) || SupplementedSchemaBuilder.CanSupplementSchema(Schema, classToTest.Schema, null))
                        {
                            affectedClassesList.Add(classToTest.Name);
                        }
                    }
                    if (supSchemas.Count > 0)
                    {
                        // Schema is passed by ref, so the builder may replace it. The finally
                        // block restores FileInfo onto whatever object Schema refers to at that
                        // point.
                        supBuilder.UpdateSchema(ref Schema, supSchemas, extendedBuilderParameter, affectedClassesList.ToArray());
                    }
                }
                else
                {
                    if (supSchemas.Count > 0)
                    {
                        supBuilder.UpdateSchema(ref Schema, supSchemas, extendedBuilderParameter);

                    }
                }
                
             }
            catch (SchemaMergeException ex)
            {
                // A merge failure is rethrown as a new SchemaMergeException whose localized
                // message includes the inner exception's message.
                strError = string.Format(CultureInfo.CurrentUICulture, Strings.MergeErrorMessage0, ex.InnerException.Message);
                throw new SchemaMergeException(strError);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (null != fileInfoInstanceCopy)
                {
                    Schema.SetCustomAttribute(fileInfoInstanceCopy);
                }

                // Supplemental FileInfo copies are reattached by walking supSchemas in the same
                // order they were collected.
                int index = 0;
                if (supFileInfoInstanceCopy.Count > 0)
                {
                    foreach (IECSchema supSchema in supSchemas)
                    {
                        supSchema.SetCustomAttribute(supFileInfoInstanceCopy[index++]);
                    }
                }
            }
        }

        #region Helpers

        /// <summary>
        /// Maps each changed value's access string to the value, and a repeated access string keeps
        /// the last value. A null enumerator throws ArgumentNullException, and an element that is
        /// not an IECPropertyValue throws ArgumentException.
        /// </summary>
        private static Hashtable CreateChangedPropertyMap(IEnumerator enProperties)
        {
            if (null == enProperties)
            {
                throw new ArgumentNullException("enProperties");
            }

            Hashtable hashProperties = new Hashtable();
            while (enProperties.MoveNext())
            {
                IECPropertyValue pecProp = enProperties.Current as IECPropertyValue;

                if (null == pecProp)
                {
                    throw new ArgumentException(Strings.PropertyEnumeratorNullValues, "enProperties");
                }

                hashProperties[pecProp.AccessString] = pecProp;
            }
            return hashProperties;
        }

        /// <summary>
        /// Returns the text of the non-null elements, so positions shift: A, null, B yields A, B.
        /// Only arrays with a primitive element type are accepted; others throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string[] ConvertToStringArray(IECArrayValue propertyValue)
        {
            if (!(((IECArrayType)propertyValue.Type).ElementType is IECPrimitiveType))
            {
                throw new ArgumentOutOfRangeException("propertyValue");
            }

            ArrayList arrayList = new ArrayList();
            foreach (IECPropertyValue pecPropertyValue in propertyValue)
            {
                if (!pecPropertyValue.IsNull)
                {
                    arrayList.Add(pecPropertyValue.StringValue);
                }
            }

            return (string[])arrayList.ToArray(typeof(string));
        }

  
        /// <summary>
        /// Deletes, from every class of the workspace's schemas, each property whose type is the
        /// given class object, compared by reference.
        /// </summary>
        private static void RemoveProperties(IECClass type, ECClassEditorWorkspace workspace)
        {
            foreach (IECSchema schema in workspace.Schemas)
            {
                foreach (IECClass ecClass in schema.GetClasses())
                {
                    // Matches are collected first and removed afterwards, so the class is not
                    // changed while its properties are enumerated.
                    ArrayList listToDelete = new ArrayList(1);

                    IEnumerator enProperties = ecClass.GetEnumerator(false);
                    if (null == enProperties)
                    {
                        continue;
                    }

                    while (enProperties.MoveNext())
                    {
                        IECProperty property = enProperties.Current as IECProperty;

                        if (property.Type == type)
                        {
                            listToDelete.Add(property);
                        }
                    }

                    foreach (IECProperty property in listToDelete)
                    {
                        ecClass.Remove(property.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Removes every instance of the given attribute class from each workspace schema, its
        /// classes, the source and target of its relationship classes, and each property of those
        /// classes.
        /// </summary>
        private static void RemoveCustomAttributes(IECClass type, ECClassEditorWorkspace workspace)
        {
            foreach (IECSchema schema in workspace.Schemas)
            {
                schema.RemoveCustomAttribute(type);
                foreach (IECClass ecClass in schema.GetClasses())
                {
                    ecClass.RemoveCustomAttribute(type);
                    IECRelationshipClass relClass = ecClass as IECRelationshipClass;
                    if (null != relClass)
                    {
                        relClass.Source.RemoveCustomAttribute(type);
                        relClass.Target.RemoveCustomAttribute(type);
                    }

                    foreach (IECProperty property in ecClass)
                    {
                        property.RemoveCustomAttribute(type);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the class from the source of each relationship FindRelations returns for true,
        /// and from the target of each relationship returned for false. It then recomputes each
        /// relationship's domain flag, so a relationship left with an empty end stops being a
        /// domain class.
        /// </summary>
        private void RemoveClassFromRelations(IECClass ecClass, ECClassEditorWorkspace workspace)
        {
            IECRelationshipClass[] relationships = workspace.FindRelations(ecClass, true);
            foreach (IECRelationshipClass relClass in relationships)
            {
                relClass.Source.RemoveClass(ecClass);
                UpdateRelationShipIsDomainClassAttribute(relClass);
            }

            relationships = workspace.FindRelations(ecClass, false);
            foreach (IECRelationshipClass relClass in relationships)
            {
                relClass.Target.RemoveClass(ecClass);
                UpdateRelationShipIsDomainClassAttribute(relClass);
            }
        }

        /// <summary>
        /// Walks every class derived from baseClass, recursing into their own derived classes, and
        /// refreshes the property of that name declared in each.
        /// </summary>
        private void UpdatePropertiesInDerivedClasses(IECClass baseClass, string propertyName, ECClassEditorWorkspace workspace)
        {
            ArrayList derivedClasses = workspace.FindDerivedClasses(baseClass, false);
            foreach (IECClass derivedClass in derivedClasses)
            {
                IECProperty derivedProperty = null;
                derivedProperty = GetOwnProperty(derivedClass, propertyName);

                //If the derived class has the property, we need to check if their types are compatible
                if (null != derivedProperty)
                {
                    // A local property of that name has its BaseProperty cleared and is then
                    // removed from the class and added again.
                    derivedProperty.BaseProperty = null;
                    derivedClass.Remove(derivedProperty.Name);

                    //Upon failure to set the property due to incompatible types
                    try
                    {
                        derivedClass.Add(derivedProperty);
                    }
                    catch
                    {
                        // When adding it again fails and its type cannot override the inherited
                        // type, it is replaced by a new property of the inherited type that keeps
                        // its label, description and custom attributes, and its derived classes
                        // are refreshed. Any failure in that replacement is only traced.
                        IECProperty basicProperty = derivedClass[derivedProperty.Name];
                        if (null != basicProperty && !derivedProperty.Type.CanOverride(basicProperty.Type))
                        {
                            try
                            {
                                //Lose the attribute we created and just look for it from the base class. And add new properties.
                                IECProperty newDerived = this.SchemaFactory.CreateProperty(derivedClass, derivedProperty.Name, basicProperty.Type);

                                derivedClass.Add(newDerived);

                                //Copy things over that we can
                                newDerived.DisplayLabel = derivedProperty.DisplayLabel;
                                newDerived.Description = derivedProperty.Description;
                                CopyCustomAttributes(derivedProperty, newDerived);

                                //Update all derived classes with the new property link
                                UpdatePropertiesInDerivedClasses(derivedClass, propertyName, workspace);
                            }
                            catch (System.Exception ex)
                            {
                                Trace.Write(ex.Message);
                                Trace.Write(ex.StackTrace);
                            }
                        }
                        else
                        {
                            Trace.Write("Unknown error");
                            Trace.Write(System.Environment.StackTrace);
                        }
                    }
                }

                // Recursion continues into each derived class whether or not that class declared
                // the property.
                this.UpdatePropertiesInDerivedClasses(derivedClass, propertyName, workspace);
            }
        }

        /// <summary>
        /// Gets the specific IECProperty from a IECClass without looking an a BaseProperty.
        /// </summary>
        /// <param name="ecClass">The class to search in.</param>
        /// <param name="propertyName">The name of the IECProperty to find.</param>
        /// <returns>The IECProperty belonging to that class, or null if not found</returns>
        private static IECProperty GetOwnProperty(IECClass ecClass, string propertyName)
        {
            // Linear search with an exact, case-sensitive name comparison; returns the first
            // match, or null.
            IEnumerator enProperties = ecClass.GetEnumerator(false);
            enProperties.Reset();
            while (enProperties.MoveNext())
            {
                IECProperty ecProperty = enProperties.Current as IECProperty;
                if (ecProperty.Name == propertyName)
                {
                    return ecProperty;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the CustomAttributes on one IECCustomAttributeContainer to the other.
        /// </summary>
        /// <param name="source">The source to copy the CustomAttributes from.</param>
        /// <param name="target">The target to copy the CustomAttributes to.</param>
        private static void CopyCustomAttributes(IECCustomAttributeContainer source, IECCustomAttributeContainer target)
        {
            // Attaches each primary attribute of source to target. Any exception stops the copy
            // silently, and attributes copied before the failure stay on target.
            try
            {
                IList<IECInstance> wsCustomAttributes = source.GetPrimaryCustomAttributeList();
                if (wsCustomAttributes != null)
                {
                    foreach (IECInstance ca in wsCustomAttributes)
                    {
                        target.SetCustomAttribute(ca);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Gets the IECType for a given string.
        /// </summary>
        /// <param name="schema">Schema to consider</param>
        /// <param name="strTypeName">The Name of the Type</param>
        /// <param name="workspace">The current CEWorkspace</param>
        /// <returns>The IECType that the given strTypeName represents or null if the type could not be found.</returns>
        private static IECType TypeFromString(IECSchema schema, string strTypeName, ECClassEditorWorkspace workspace)
        {
            // Resolution order is primitive, then class, then geometry. A name matching a
            // primitive type resolves to that primitive even when a class has the same name.
            IECType foundType = null;

            foundType = PrimitiveTypeFromString(strTypeName);
            if (null == foundType)
            {
                // Classes are searched by the workspace relative to the given schema.
                foundType = workspace.FindClass(schema, strTypeName, true);
            }
            if (null == foundType)
            {
                foundType = GeometryTypeFromString(strTypeName);
            }

            return foundType;
        }

        /// <summary>
        /// Gets the values of the public static properties of the given type
        /// whose property type is assignable from T.
        /// </summary>
        /// <typeparam name="T">The Type the property values are returned as.</typeparam>
        /// <param name="type">The type to get the public properties from.</param>
        /// <returns>The values of the matching public properties of the given type.</returns>
        private static IEnumerable<T> GetTypes<T>(Type type)
        {
            // Reflects over the public properties of type and yields the value of each one whose
            // declared type can hold a T. GetValue(null, null) reads them as static properties.
            foreach (PropertyInfo pInfo in type.GetProperties())
            {
                if (pInfo.PropertyType.IsAssignableFrom(typeof(T)))
                {
                    yield return (T)pInfo.GetValue(null, null);
                }
            }
        }

        /// <summary>
        /// Gets the IECPrimitive values that are associated with the provided string.
        /// </summary>
        /// <param name="strTypeName">The Name of the Type</param>
        /// <returns>The IECType that the given strTypeName represents or null if no matching Primitive type could be found.</returns>
        private static IECType PrimitiveTypeFromString(string strTypeName)
        {
            foreach (IECPrimitiveType primitiveType in GetTypes<IECPrimitiveType>(typeof(ECObjects.ECObjects)))
            {
                // Names are compared ignoring case under the current culture, so STRING matches a
                // primitive named string.
                if (String.Compare(primitiveType.Name, strTypeName, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    return primitiveType;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the IECTypes that are associated with the provided string.
        /// </summary>
        /// <param name="strTypeName">The Name of the Type</param>
        /// <returns>The IECType that the given strTypeName represents or null if no matching Geometry type could be found.</returns>
        private static IECType GeometryTypeFromString(string strTypeName)
        {
            // The same case-insensitive search, over the properties of the GeometryType class.
            foreach (IECType geometryType in GetTypes<IECType>(typeof(ECObjects.ECObjects.GeometryType)))
            {
                if (String.Compare(geometryType.Name, strTypeName, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    return geometryType;
                }
            }

            return null;
        }
        #endregion

        #region Event Overrides
        /// <summary>
        /// Publishes the schema addition as a committed change set. When the added schema is the
        /// primary of a workspace entry, its supplementation is then rebuilt for all classes.
        /// </summary>
        private void OnSchemaAdded(object sender, System.EventArgs args)
        {
            ECClassEditorWorkspace.WorkSpaceEventArgs wsArgs = args as ECClassEditorWorkspace.WorkSpaceEventArgs;
            if (null == wsArgs)
            {
                return;
            }
            OnSchemaAddedRemoved(wsArgs.Schema, true, wsArgs.Connection);

            //When a schema is both supplemental and primary, it will need to be updated every time a new schema is added.
            ECClassEditorWorkspace workspace = wsArgs.Connection.Session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;
            if (workspace.GetCVEntryfromCVListByPrimarySchemaFullName(wsArgs.Schema.FullName) != null)
            {
                UpdateSupplementedSchema(null, wsArgs.Schema.FullName, workspace);
            }
        }

        /// <summary>
        /// Publishes the removal as a deleted schema instance.
        /// </summary>
        private void OnNormalSchemaRemoved(object sender, System.EventArgs args)
        {
            ECClassEditorWorkspace.WorkSpaceEventArgs wsArgs = args as ECClassEditorWorkspace.WorkSpaceEventArgs;
            if (null == wsArgs)
            {
                return;
            }
            OnSchemaAddedRemoved(wsArgs.Schema, false, wsArgs.Connection);
        }

        /// <summary>
        /// When the removed schema reports itself supplemented, it is first returned to its
        /// unsupplemented state through the builder, and the removal is published after that.
        /// </summary>
        private void OnSupplementedSchemaRemoved(object sender, System.EventArgs args)
        {
            ECClassEditorWorkspace.WorkSpaceEventArgs wsArgs = args as ECClassEditorWorkspace.WorkSpaceEventArgs;
            if (null == wsArgs)
            {
                return;
            }

            //If we delete a supplemental schema the Primary schema nees to be restored to it's unsupplemented state.
            if (wsArgs.Schema.IsSupplemented)
            {
                SupplementedSchemaBuilder supBuilder = new SupplementedSchemaBuilder();

                IECSchema supSchema = wsArgs.Schema;
                supBuilder.UnsupplementSchema(ref supSchema);
            }

            OnSchemaAddedRemoved(wsArgs.Schema, false, wsArgs.Connection);
        }


        /// <summary>
        /// Wraps a schema definition instance describing the schema in a fresh change set marked
        /// New or Deleted, and triggers the committed event with it.
        /// </summary>
        private void OnSchemaAddedRemoved(IECSchema schema, bool schemaAdded, RepositoryConnection connection)
        {
            // Call the Schema Comparer even if the schema is a supplemental schema
            List<IECInstance> results = new List<IECInstance>();

            // The meta schema must be available because the instance is built from its ECSchemaDef
            // class.
            if (null == MetaSchema.Schema)
            {
                throw new ProgrammerException(Strings.CannotFindMetaSchema);
            }

            // The instance id is built with the consolidated flag false.
            results.Add(FillSchemaQueryResult(schema, false));

            IECInstance wsEcSchemaInstance = results[0];


            using (ChangeSet changeSet = new ChangeSet())
            {
                changeSet.Add(wsEcSchemaInstance);
                if (schemaAdded)
                {
                    changeSet.MarkNew(wsEcSchemaInstance);
                }
                else
                {
                    changeSet.MarkDeleted(wsEcSchemaInstance);
                }

                // The change set is disposed when the using block ends, right after the event
                // trigger returns.
                RaiseChangeSetCommittedEvent(changeSet, false, connection); 
            }
        }

        /// <summary>
        /// Raises the change set committed event.
        /// </summary>
        /// <param name="changeSet"></param>
        /// <param name="fullUpdate"></param>
        /// <param name="connection"></param>
        private static void RaiseChangeSetCommittedEvent(ChangeSet changeSet, bool fullUpdate, RepositoryConnection connection)
        {
            // Triggers event code 1001 for the class editor application with the connection, the
            // change set and the full update flag as arguments; the final false is passed to
            // TriggerEvent as it is.
            EventHookManager.TriggerEvent("Bentley.EC.ClassEditor",
                1001,
                new object[] { connection, changeSet, fullUpdate },
                false);
        }

        #endregion

        #region Suppliemental Schema Support
        /// <summary>
        /// Commits a class change to the primary schema and repeats it on the same-named class in
        /// each supplemental schema of its workspace entry. Returns false when any of these commits
        /// reported no index change.
        /// </summary>
        private bool CommitSupplementedECClassProperty(
            string strSchemaName,
            string strClassName,
            IECInstance ecInstance,
            ChangeSetElementState elState,
            ChangeSet changeSet,
            bool supressLog,
            bool avoidRename,
            ECClassEditorWorkspace workspace)
        {
            // strSchemaName must name a primary schema that has a workspace entry; otherwise
            // ProgrammerException is thrown.
            ECClassEditorWorkspace.CVEntry cventry = workspace.GetCVEntryfromCVListByPrimarySchemaFullName(strSchemaName);
            if(null == cventry)
            {
                throw ThrowingPolicy.Apply(new ProgrammerException(
                    string.Format(CultureInfo.CurrentUICulture, "The schema entry with name '{0}' could not be gotten from the workspace as a supplemented schema.", strSchemaName)));
            }

            bool bChanged = true;
            if (ChangeSetElementState.Modified == elState)
            {
                Hashtable acChangedProperties = CreateChangedPropertyMap(changeSet.GetChangedPropertiesEnumerator(ecInstance));
                // A rename is checked against every supplemental schema first. If one has the
                // class and already holds a class with the new name, the commit throws before
                // anything is changed.
                if (acChangedProperties.Contains("Name"))
                {
                    string strNewClassName = ((IECPropertyValue)acChangedProperties["Name"]).StringValue;
                    foreach (ECClassEditorWorkspace.Entry entry in cventry.SupplementalSchemasEntries)
                    {
                        IECSchema supSchema = entry.ECSchema;
                        IECClass supClass = supSchema[strClassName];
                        if (supClass != null && supSchema[strNewClassName] != null)
                        {
                            string strTemp = string.Format(CultureInfo.CurrentUICulture, Strings.CannotRenameClass0, FormatClassFullName(supClass));
                            string strError = strTemp + ": " + string.Format(CultureInfo.CurrentUICulture, Strings.Schema0AlreadyContainsClass1, supClass.Schema.FullName, strNewClassName);
                            bChanged = false;
                            throw new ProgrammerException(strError);
                        }
                    }
                }
            }

            if (!this.CommitECClassProperty(strSchemaName, strClassName, ecInstance, elState, changeSet, supressLog, avoidRename, workspace))
            {
                bChanged = false;
            }

            // For modifications and deletions, each supplemental schema holding a class of that
            // name gets the same change. The instance id is set temporarily to that schema's
            // consolidated id, the schema is flagged modified, and the class is committed there;
            // the saved id is put back after the loop.
            if (ChangeSetElementState.New != elState)
            {
                //The supplemental schema classes need to reflect the same changes.
                string strOldID = ecInstance.InstanceId;
                foreach (ECClassEditorWorkspace.Entry entry in cventry.SupplementalSchemasEntries)
                {
                    IECSchema supSchema = entry.ECSchema;
                    IECClass supClass = supSchema[strClassName];
                    if (null != supClass)
                    {
                        ecInstance.InstanceId = InstanceIdWrapper.CreateInstanceID(supSchema.FullName, strClassName, "", true);
                        workspace.SetSchemaFormWholeListModifiedStatus(supSchema.FullName, true);

                        if (!this.CommitECClassProperty(supSchema.FullName, supClass.Name, ecInstance, elState, changeSet, supressLog, avoidRename, workspace))
                        {
                            bChanged = false;
                        }
                        else if (supClass.HasBaseClasses && supClass.BaseClasses.Length > 0)
                        {
                            // After a successful mirrored commit, all base classes of the
                            // supplemental class are removed.
                            foreach (IECClass baseClass in supClass.BaseClasses)
                            {
                                supClass.RemoveBaseClass(baseClass);
                            }
                        }
                    }
                }
                ecInstance.InstanceId = strOldID;
            }
            return bChanged;
        }

        /// <summary>
        /// Commits a property change to the primary schema, then repeats it on the same-named
        /// property in each supplemental schema that holds one.
        /// </summary>
        private void CommitSupplementedECPropertyProperty(
            string strSchemaName,
            string strClassName,
            string strPropertyName,
            IECInstance ecInstance,
            ChangeSetElementState elState,
            ChangeSet changeSet,
            bool supressLog,
            bool avoidRename,
            ECClassEditorWorkspace workspace)
        {
            ECClassEditorWorkspace.CVEntry cventry = workspace.GetCVEntryfromCVListByPrimarySchemaFullName(strSchemaName);
            this.CommitECPropertyProperty(strSchemaName, strClassName, strPropertyName, ecInstance, elState, changeSet, supressLog, avoidRename, workspace);

            // A rename is then checked against each supplemental class that has both the old and
            // the new property name locally; a conflict throws.
            if (ChangeSetElementState.Modified == elState)
            {
                Hashtable acChangedProperties = CreateChangedPropertyMap(changeSet.GetChangedPropertiesEnumerator(ecInstance));
                if (acChangedProperties.Contains("Name"))
                {
                    string strNewPropertyName = ((IECPropertyValue)acChangedProperties["Name"]).StringValue;
                    foreach (ECClassEditorWorkspace.Entry entry in cventry.SupplementalSchemasEntries)
                    {
                        IECSchema supSchema = entry.ECSchema;
                        IECClass supClass = supSchema[strClassName];
                        if (supClass != null)
                        {
                            IECProperty supProperty = supClass.FindLocalProperty(strPropertyName);
                            if (supProperty != null && supClass.FindLocalProperty(strNewPropertyName) != null)
                            {
                                string strTemp = string.Format(CultureInfo.CurrentUICulture, Strings.CannotRenameClass0, FormatClassFullName(supClass));
                                string strError = strTemp + ": " + string.Format(CultureInfo.CurrentUICulture, Strings.Class0AlreadyContainsProperty1,
                                    supClass.Name, strNewPropertyName);
                                throw new ProgrammerException(strError);
                            }

                        }
                    }
                }
            }

            // Each mirrored commit uses a consolidated id for that supplemental schema and flags
            // the schema modified. The id is reset after every schema, as the inline comment
            // notes.
            if (ChangeSetElementState.New != elState)
            {
                //The supplemental schema classes need to reflect the same changes.
                string strOldID = ecInstance.InstanceId;
                foreach (ECClassEditorWorkspace.Entry entry in cventry.SupplementalSchemasEntries)
                {
                    IECSchema supSchema = entry.ECSchema;
                    IECClass supClass = supSchema[strClassName];
                    if (null != supClass)
                    {
                        IECProperty supProperty = supClass[strPropertyName];
                        if (null != supProperty)
                        {
                            ecInstance.InstanceId = InstanceIdWrapper.CreateInstanceID(supSchema.FullName, strClassName, strPropertyName, true);
                            workspace.SetSchemaFormWholeListModifiedStatus(supSchema.FullName, true);

                            this.CommitECPropertyProperty(
                                supSchema.FullName,
                                supClass.Name,
                                supProperty.Name,
                                ecInstance,
                                elState,
                                changeSet,
                                supressLog,
                                avoidRename,
                                workspace);
                        }
                    }
                    ecInstance.InstanceId = strOldID; //Ensures schemas later on in the loop do not get screwed up.
                }
            }
        }

        private void CommitSupplementedECRelationshipConstriantProperty(
            IECInstance ecInstance,
            ChangeSetElementState elState,
            ChangeSet changeSet,
            bool supressLog,
            ECClassEditorWorkspace workspace)
        {
            string strSchemaName;
            string strClassName;
            string strPrivate;

            InstanceIdWrapper.ParseInstanceID(ecInstance.InstanceId, out strSchemaName, out strClassName, out strPrivate);
            // Delegates to the constraint commit used for plain ids, which parses the id itself.
            this.CommitECRelationshipConstriantProperty(ecInstance, elState, changeSet, supressLog, workspace);
        }

        /// <summary>
        /// Before a new attribute is committed for a schema that is not a primary with a workspace
        /// entry, the holder class and property are created in that schema if absent. They are
        /// copied from the primary through AddMissingClassToSupplementalSchema and
        /// AddMissingPropertyToSupplementalClass. The attribute itself is then committed as for a
        /// plain id.
        /// </summary>
        private void CommitSupplementedECCustomAttributeProperty(
            string strSchemaName,
            string strClassName,
            string strPropertyName,
            string strAttributeClassSchema,
            string strAttributeClass,
            IECInstance ecInstance,
            ChangeSetElementState elState,
            ChangeSet changeSet,
            bool supressLog,
            ECClassEditorWorkspace workspace)
        {
            IECInstance ecCAInstance = ecInstance.Clone() as IECInstance;
            ecCAInstance.InstanceId = "";
            string strCAInstanceID = InstanceIdWrapper.CreateCustomAttributeInstanceID(strSchemaName, strClassName, strPropertyName, strAttributeClassSchema, strAttributeClass);

            IECSchema ecSchema = workspace.GetSchemaFromWholeList(strSchemaName, false);
            IECSchema ecAttributeClassSchema = workspace.GetSchemaFromWholeList(strAttributeClassSchema, true);

            if (null == workspace.GetCVEntryfromCVListByPrimarySchemaFullName(strSchemaName))
            {
                if (ChangeSetElementState.New == elState)
                {
                    if (null == ecAttributeClassSchema)
                    {
                        string strError = string.Format(CultureInfo.CurrentUICulture, Strings.ErrorCommittingChangesInCustomAttributeID0, strCAInstanceID);
                        strError += ": ";
                        strError = strError + string.Format(CultureInfo.CurrentUICulture, Strings.Schema0IsNotExplicitlyOpened, strAttributeClassSchema) + ".";
                        throw new ProgrammerException(strError);
                    }
                    if (null == ecSchema)
                    {
                        string strError = string.Format(CultureInfo.CurrentUICulture, Strings.ErrorCommittingChangesInCustomAttributeID0, strCAInstanceID);
                        strError += ": ";
                        strError = strError + string.Format(CultureInfo.CurrentUICulture, Strings.Schema0IsNotExplicitlyOpened, strSchemaName) + ".";
                        throw new ProgrammerException(strError);
                    }

                    IECClass ecClassContainer = null;

                    if (!string.IsNullOrEmpty(strClassName))
                    {
                        // A class the supplemental schema lacks is copied in from the primary and
                        // then looked up again.
                        ecClassContainer = ecSchema[strClassName];
                        if (null == ecClassContainer)
                        {
                            //Class not found in supplemental schema. Let's add it.
                            if (this.AddMissingClassToSupplementalSchema(strSchemaName, strClassName, workspace))
                            {
                                ecClassContainer = ecSchema[strClassName];
                            }
                        }
                        if (!string.IsNullOrEmpty(strPropertyName))
                        {
                            // Constraint holders are skipped here; only a real property is copied
                            // into the supplemental class.
                            if (strPropertyName != "ECRelationshipSourceDef" && strPropertyName != "ECRelationshipTargetDef")
                            {
                                IECProperty ecProperty = ecClassContainer[strPropertyName];
                                if (null == ecProperty)
                                {
                                    this.AddMissingPropertyToSupplementalClass(strSchemaName, strClassName, strPropertyName, workspace);
                                }
                            }
                        }
                        else
                        {
                            if (null == ecClassContainer)
                            {
                                this.AddMissingClassToSupplementalSchema(strSchemaName, strClassName, workspace);
                            }
                        }
                    }
                }
            }
            CommitECCustomAttributeProperty(strSchemaName, strClassName, strPropertyName, strAttributeClassSchema, strAttributeClass, ecInstance, elState, changeSet, supressLog, workspace);
        }

        /// <summary>
        /// Copies a class definition from the primary schema of the entry containing schemaName
        /// into schemaName. It queries the class's meta instance through this provider and commits
        /// it as new in a nested commit. Requires m_connection to be set, and always returns true.
        /// </summary>
        private bool AddMissingClassToSupplementalSchema(string schemaName, string className, ECClassEditorWorkspace workspace)
        {
            ECClassEditorWorkspace.CVEntry cventry = workspace.GetCVEntryfromCVListBySchemaFullName(schemaName);
            string strInstanceID = InstanceIdWrapper.CreateInstanceID(cventry.PrimarySchemaEntry.ECSchema.FullName, className, "", true);
            string className2 = String.Empty;
            IECClass foundClass = cventry.PrimarySchemaEntry.ECSchema[className];
            // The meta class of the query follows the primary class: ECRelationshipClassDef for a
            // relationship class, ECClassDef otherwise.
            if (foundClass is IECRelationshipClass)
            {
                className2 = "ECRelationshipClassDef";
            }
            else
            {
                className2 = "ECClassDef";
            }

            ECQuery ecQuery = ECQueryUtility.CreateQueryForInstance(strInstanceID, className2);
            using (QueryResults qr = ExecuteQuery(m_connection, ecQuery, int.MaxValue, default(LoadModifiers), null))
            {
                if (null != qr)
                {
                    for (int index = 0; index < qr.PageCount; ++index)
                    {
                        foreach (IECInstance ecInstance in qr.ElementsInAllPages)
                        {
                            string strSchemaName;
                            string strClassName;
                            string strOldClassName;
                            InstanceIdWrapper.ParseInstanceID(ecInstance.InstanceId, out strSchemaName, out strClassName, out strOldClassName);

                            // The queried instance is moved onto the target schema, and the id's
                            // third part is passed through unchanged.
                            ecInstance.InstanceId = InstanceIdWrapper.CreateInstanceID(schemaName, strClassName, strOldClassName);

                            // now we need to ensure that this class does not have BaseClasses as this class
                            // has not been added to the Schema yet! Attempting to add any bad BaseClasses
                            // will cause the GetClass operation to throw, which we do not want becasue we
                            // need this class object to update with the other ChangeSetElementState's!
                            if (ecInstance.ClassDefinition.Name == "ECClassDef")
                            {
                                IECArrayValue ar = (IECArrayValue)((IECValueContainer)ecInstance)["BaseClasses"];
                                ar.Clear();
                            }
                            else if (ecInstance.ClassDefinition.Name == "ECRelationshipClassDef")
                            {
                                IECArrayValue ar = (IECArrayValue)((IECValueContainer)ecInstance)["BaseClasses"];
                                ar.Clear();
                            }

                            // Each copy is committed in its own change set through
                            // ProcessCommitChangeSet with no extended parameters, so every option
                            // flag takes its default. The change set is disposed in finally.
                            ChangeSet changeSet = new ChangeSet();
                            try
                            {
                                IECPropertyValue newNameValue = ((IECValueContainer)ecInstance).FindPropertyValue("Name", false, false, false);
                                string newName = string.Empty;
                                if (null != newNameValue)
                                {
                                    newName = newNameValue.StringValue;
                                }

                                IECPropertyValue oldDLValue = ((IECValueContainer)ecInstance).FindPropertyValue("DisplayLabel", false, false, false);
                                string oldDL = string.Empty;
                                if (null != oldDLValue)
                                {
                                    oldDL = oldDLValue.StringValue;
                                }
                                // A display label equal to the name is removed, so the new class
                                // gets no explicit label.
                                if (null != newNameValue && newName == oldDL)
                                {
                                    ((IECValueContainer)ecInstance).RemoveValue(oldDLValue);
                                }
                                changeSet.Add(ecInstance);
                                changeSet.MarkNew(ecInstance);
                                this.ProcessCommitChangeSet(m_connection, changeSet, null);
                            }
                            finally
                            {
                                if (null != changeSet)
                                {
                                    changeSet.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Copies a property definition from the primary schema's class into the class of the same
        /// name in schemaName through a nested commit, after moving the queried instance's id to
        /// schemaName and className. Always returns true.
        /// </summary>
        private bool AddMissingPropertyToSupplementalClass(string schemaName, string className, string propertyName, ECClassEditorWorkspace workspace)
        {
            ECClassEditorWorkspace.CVEntry cventry = workspace.GetCVEntryfromCVListBySchemaFullName(schemaName);
            string strInstanceID = InstanceIdWrapper.CreateInstanceID(cventry.PrimarySchemaEntry.ECSchema.FullName, className, propertyName, true);

            ECQuery ecQuery = ECQueryUtility.CreateQueryForInstance(strInstanceID, "ECPropertyDef");
            using (QueryResults qr = ExecuteQuery(m_connection, ecQuery, int.MaxValue, default(LoadModifiers), null))
            {
                if (null != qr)
                {
                    for (int iPage = 0; iPage < qr.PageCount; ++iPage)
                    {
                        foreach (IECInstance ecInstance in qr.ElementsInAllPages)
                        {
                            string strSchemaName;
                            string strClassName;
                            string strPropertyName;

                            InstanceIdWrapper.ParseInstanceID(ecInstance.InstanceId, out strSchemaName, out strClassName, out strPropertyName);

                            //this is the original class name.  We will update to the new name.
                            if (className != strClassName)
                            {
                                strClassName = className;
                            }
                            ecInstance.InstanceId = InstanceIdWrapper.CreateInstanceID(schemaName, strClassName, strPropertyName);

                            ChangeSet ecChangeSet = new ChangeSet();
                            try
                            {
                                ecChangeSet.Add(ecInstance);
                                ecChangeSet.MarkNew(ecInstance);
                                this.ProcessCommitChangeSet(m_connection, ecChangeSet, null);
                            }
                            finally
                            {
                                if (null != ecChangeSet)
                                {
                                    ecChangeSet.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region Updating Schema
        /// <summary>
        /// Fills in all the necessary information to an IECInstance to show information about a given schema
        /// </summary>
        /// <param name="ecSchema">The IECSchema instance that corresponds to the schema that we are filling in</param>
        private static IECInstance FillSchemaQueryResult(IECSchema ecSchema, bool isSupplemented)
        {
            // Builds an ECSchemaDef instance describing ecSchema. It carries a SchemaItemEnabler
            // with the schema's full name and label, and its name, prefix, label, description and
            // both version numbers as text, with a null label or description stored as empty text.
            // Its id carries the schema full name and the isSupplemented flag.
            IECClass ecSchemaClass = MetaSchema.Schema["ECSchemaDef"];
            IECInstance wsEcSchemaInstance = ecSchemaClass.CreateInstance();

            wsEcSchemaInstance.Enabler = new SchemaItemEnabler(ecSchema.FullName, ecSchema.DisplayLabel);
            ((IECNamedValueContainer)wsEcSchemaInstance).SetAsString("Name", ecSchema.Name);
            ((IECNamedValueContainer)wsEcSchemaInstance).SetAsString("NameSpacePrefix", ecSchema.NamespacePrefix);
            ((IECNamedValueContainer)wsEcSchemaInstance).SetAsString("DisplayLabel", ecSchema.DisplayLabel == null ? "" : ecSchema.DisplayLabel);
            ((IECNamedValueContainer)wsEcSchemaInstance).SetAsString("Description", ecSchema.Description == null ? "" : ecSchema.Description);
            ((IECNamedValueContainer)wsEcSchemaInstance).SetAsString("VersionMajor", ecSchema.VersionMajor.ToString());
            ((IECNamedValueContainer)wsEcSchemaInstance).SetAsString("VersionMinor", ecSchema.VersionMinor.ToString());

            wsEcSchemaInstance.InstanceId = InstanceIdWrapper.CreateInstanceID(ecSchema.FullName, "", "", isSupplemented);
            return wsEcSchemaInstance;
        }
      #endregion
    }
}
