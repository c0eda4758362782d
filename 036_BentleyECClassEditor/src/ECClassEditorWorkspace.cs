/*
 * Keeps the set of EC schemas that an editor has open and answers lookups against them. Plain
 * ("normal") schemas sit in one list, and supplemented schemas sit in another as a primary entry
 * plus its supplemental entries. A dictionary keyed by schema full name holds every Entry from
 * both lists, so a schema that appears in both shares one Entry and one set of modified/new flags.
 * Each add or remove keeps that dictionary in step, rebuilds the derived-class map when indexing
 * is on, and raises add/remove events unless BeginUpdate is active or no connection was given. The
 * class, relationship and derived-class searches then read these lists, and a prefix that matches
 * several schema versions can open a selection dialog.
 */
using System;

using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Bentley.ECObjects.Schema;
using Bentley.Exceptions;
using Bentley.ECSystem.Repository;
using Bentley.ECSystem.Repository.Schema;
using Bentley.ECSystem.Repository.Instance;
using Bentley.ECSystem.Collections;
using Bentley.ECObjects;
using Bentley.ECObjects.ECObjectsLogging;

namespace Bentley.EC.ClassEditor
    {
    /// <summary>
    /// Implements ISerializable by hand. The serialized form carries only a project version and the
    /// file names of the normal entries. No schema objects and no supplemented entries are written.
    /// </summary>
    [Serializable]
    public class ECClassEditorWorkspace: ISerializable
    {
        /// <summary>
        /// Null when the workspace comes from the parameterless or deserialization constructor.
        /// While it is null, no SchemaAdded or removal event is raised.
        /// </summary>
        private RepositoryConnection                        m_connection;            //Hold the RepositoryConnection to the current repository.
        /// <summary>
        /// Reached only through the SchemaFactory property. TryCreateAndAddNewSchema dereferences
        /// it and its m_underConstructionCache, so it must be assigned before that call.
        /// </summary>
        private ECClassEditorSchemaFactory                     m_schemaFactory;

        // List for the normal schemas
        private List<Entry>                                m_Entries = new List<Entry>    ();

        // List for the supplemented schemas (standards schemas are Not supported ! Should be?)
        private List<CVEntry>                             m_CVEntries = new List<CVEntry> ();

        // m_allschemalist are used to improve the performance of GetSchemaFromWholeList by using Dictionary collection
        private Dictionary<string, Entry>                 m_allschemalist = new Dictionary<string, Entry> ();

        /// <summary>
        /// A plain flag rather than a counter. The first EndUpdate clears it even after nested
        /// BeginUpdate calls. It mutes only the add and remove events, not ModifiedStatusChanged.
        /// </summary>
        private bool _updating;
        /// <summary>
        /// Replaced by a new instance on every RebuildClassBackReferenceMap call. When
        /// derived-class indexing is switched off, it keeps whatever it held at its last rebuild.
        /// </summary>
        private ClassBackReferenceMap                 _classBackReferenceMap;
        /// <summary>
        /// Backing field for UseDerivedClassIndexing. It starts false, so the constructors'
        /// assignment of true counts as a change and builds the first map.
        /// </summary>
        private bool _useClassBackReferenceMap;


        /// <summary>
        /// The event data always carries a non-null schema and connection. A workspace built
        /// without a connection therefore raises no add or remove event.
        /// </summary>
        public class WorkSpaceEventArgs: EventArgs
        {
            IECSchema               _schema;
            RepositoryConnection    _connection;

            /// <summary>
            /// Both checks run before any field is set, so a half-built argument object never
            /// reaches a handler.
            /// </summary>
            public WorkSpaceEventArgs(IECSchema schema, RepositoryConnection connection)
            {
                if (schema == null)
                    throw new ArgumentNullException("schema");
                if (connection == null)
                    throw new ArgumentNullException("connection");

                _schema = schema;
                _connection = connection;
            }

            public IECSchema Schema
                { get { return _schema; } }

            public RepositoryConnection Connection
                { get { return _connection; } }
        }
        /// <summary>
        /// Raised with null event data after new schemas are added, after removals and after a flag
        /// change. Unlike the other events, BeginUpdate does not mute it and it needs no
        /// connection.
        /// </summary>
        public event ClassEditorEventHandler ModifiedStatusChanged;
        /// <summary>
        /// Raised for both normal and supplemented additions. For a supplemented addition it
        /// carries the primary schema.
        /// </summary>
        public event ClassEditorEventHandler SchemaAdded;
        /// <summary>
        /// Raised by RemoveNormalSchema with the removed entry's schema. It also fires while
        /// AddSupplementalsToSchema turns a normal schema into a supplemented one.
        /// </summary>
        public event ClassEditorEventHandler NormalSchemaRemoved;
        /// <summary>
        /// Raised by RemoveCVEntryByPrimarySchemaName with the primary schema of the removed entry.
        /// </summary>
        public event ClassEditorEventHandler SupplementedSchemaRemoved;

        /// <summary>
        /// With no connection, this workspace never raises add or remove events. Turning indexing
        /// on here builds an empty class map from the still-empty dictionary.
        /// </summary>
        public ECClassEditorWorkspace()
        {
            UseDerivedClassIndexing = true;
        }

        /// <summary>
        /// The connection is fixed for the life of the workspace, because RepositoryConnection has
        /// only a getter.
        /// </summary>
        public ECClassEditorWorkspace(RepositoryConnection connection)
        {
            m_connection = connection;
            UseDerivedClassIndexing = true;
        }

        /// <summary>
        /// Mutes SchemaAdded, NormalSchemaRemoved and SupplementedSchemaRemoved until EndUpdate is
        /// called, which suits bulk loads.
        /// </summary>
        public void BeginUpdate()
        {
            _updating = true;
        }

        /// <summary>
        /// Events that were muted in between are not replayed afterwards.
        /// </summary>
        public void EndUpdate()
        {
            _updating = false;
        }

        /// <summary>
        /// Chains to the connection constructor with null, so a deserialized workspace has no
        /// connection and raises no add/remove events. It reads the version tag first and then the
        /// schema file names into a local list.
        /// </summary>
        protected ECClassEditorWorkspace(SerializationInfo info, StreamingContext context) : this((RepositoryConnection)null)
        {
            ArrayList               schemaFiles = new ArrayList ();
            // SerializationInfo.GetString throws SerializationException if the key is absent, so a
            // stream without a version tag fails here.
            string                  strVersion = info.GetString("ECClassEditorProjectVersion");

            // Only version "1.0" is read. Any other version only writes a trace line and leaves
            // the workspace empty.
            switch (strVersion)
            {
                case "1.0":
                    {
                        int     nSchemaCount, i;

                        nSchemaCount = info.GetInt32("SchemaFileCount");
                        for (i = 0; i < nSchemaCount; i++)
                        {
                            string sFile;

                            // The key is built with the invariant culture to match the names
                            // GetObjectData writes, for example index 2 gives "SchemaFile2".
                            sFile = info.GetString("SchemaFile" + Convert.ToString(i, CultureInfo.InvariantCulture));
                            schemaFiles.Add(sFile);
                        }

                        break;
                    }
                default:
                    Trace.WriteLine(Strings.NotSupportedProject + ": " + strVersion);
                    break;
            }
        }

        /// <summary>
        /// LinkDemand requires the immediate caller to hold the SerializationFormatter permission.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Pins the serialized type, so deserialization comes back through this class's
            // protected constructor.
            info.SetType(typeof(ECClassEditorWorkspace));
            info.AddValue("ECClassEditorProjectVersion", "1.0");
            // Counts only m_Entries, so supplemented entries are not saved. Entries built by this
            // class carry a null file name unless SchemaFileName is set elsewhere.
            info.AddValue("SchemaFileCount", m_Entries.Count);

            int     i = 0;
            foreach (Entry entry in m_Entries)
            {
                // Two normal entries, for example, give SchemaFileCount = 2 and the keys
                // SchemaFile0 and SchemaFile1, in list order.
                info.AddValue("SchemaFile" + i.ToString(CultureInfo.InvariantCulture), entry.SchemaFileName);
                i++;
            }
        }

        /// <summary>
        /// Creates and adds an empty ECSchema to the workspace
        /// </summary>
        /// <param name="schemaName">Schema name.</param>
        /// <param name="majorVersion">Schema major version. Must be 1 or greater.</param>
        /// <param name="minorVersion">Schema minor version.</param>
        /// <param name="namespacePrefix">Schema namespace prefix.</param>
        /// <param name="displayLabel">ECSchema display label.</param>
        /// <param name="description">Description of the ECSchema.</param>
        /// <param name="newSchema">(Output) New schema.</param>
        /// <param name="errorMessage">(Output) Contains an error message if the operation failed.</param>
        /// <returns>True if successful, false if there is an error (errorMessage can be checked for details).</returns>
        public bool TryCreateAndAddNewSchema(string schemaName, int majorVersion, int minorVersion, string namespacePrefix, string displayLabel, string description, out IECSchema newSchema, out string errorMessage)
        {
            // The version checks sit outside the try block. Bad versions therefore throw to the
            // caller instead of returning false.
            if (majorVersion <= 0)
                throw ThrowingPolicy.Apply(new ProgrammerException("majorVersion must be greater than 0 but was '{0}'", majorVersion));

            if (minorVersion < 0)
                throw ThrowingPolicy.Apply(new ProgrammerException("minorVersion must be greater than or equal to 0 but was '{0}'", minorVersion));

            // The name checks also run before the try block, so anything they throw reaches the
            // caller rather than becoming errorMessage.
            ECNameValidation.Validate(schemaName);  
            ECNameValidation.Validate(namespacePrefix);
            
            // Both out parameters are assigned here, so every path that returns sets them.
            errorMessage = string.Empty;
            newSchema = null;
            
            bool schemaCreatedWithNoErrors = true;

            try
                {
                // The factory's construction cache exists only for the span of this call. It is
                // created if absent, and the finally block clears and nulls it even if it existed
                // before the call.
                if (SchemaFactory.m_underConstructionCache == null)
                    {
                    SchemaFactory.m_underConstructionCache = new Hashtable ();
                    }
                newSchema = SchemaFactory.CreateSchema (schemaName, majorVersion, minorVersion, namespacePrefix);
                
                if (!string.IsNullOrEmpty(displayLabel))
                    newSchema.DisplayLabel = displayLabel;
                
                if (!string.IsNullOrEmpty(description))
                    newSchema.Description = description;
                
                // A conflict is reported through errorMessage and the flag rather than an
                // exception, and the add below is skipped.
                CheckForNamingConflicts (newSchema, ref errorMessage, ref schemaCreatedWithNoErrors);
                
                if (schemaCreatedWithNoErrors)
                    {
                    try
                        {
                        // Goes through the isNew path. The entry starts new and modified, is put
                        // into the schema locater cache, and raises ModifiedStatusChanged.
                        AddNewNormalSchema (newSchema);
                        }
                    catch (Bentley.ECObjects.ECObjectsException.Validation)
                        {
                        // Undoes the add by full name before rethrowing. The outer catch then
                        // turns the validation failure into a false return.
                        RemoveNormalSchema (newSchema.FullName);
                        throw;
                        }
                    }
                }
            catch (System.Exception e)
                {
                // Every exception from the creation or add path ends here, including the rethrown
                // validation error. newSchema may still hold the created schema while the method
                // returns false.
                errorMessage = string.Format (CultureInfo.CurrentUICulture, Strings.ErrorCreatingNewSchema, schemaName, e.Message);
                
                schemaCreatedWithNoErrors = false;
                }
            finally
                {
                // Runs on every exit, including a conflict or an exception, so no cached
                // under-construction schemas outlive this call.
                if (SchemaFactory.m_underConstructionCache != null)
                    {
                    SchemaFactory.m_underConstructionCache.Clear ();
                    SchemaFactory.m_underConstructionCache = null;
                    }
                }
            
            return schemaCreatedWithNoErrors;
            }


        /// <summary>
        /// Checks run in a fixed order, and the first hit sets errorMessage and clears the flag.
        /// First comes an exact full-name match among the normal entries (case-insensitive). Next
        /// the schemas returned by Schemas are compared by name, prefix and full name. Last come
        /// the full names known to the schema manager. For example, an open "Foo" at 1.0 with
        /// prefix "foo" blocks a new "Foo" at 2.0 with prefix "bar" on the name test.
        /// </summary>
        private void CheckForNamingConflicts(IECSchema newSchema, ref string errorMessage, ref bool schemaCreatedWithNoErrors)
        {
            // Ends early with the "already opened" message, so the later checks never overwrite
            // it.
            if (null != GetNormalSchemaByFullName(newSchema.FullName))
            {
                errorMessage = string.Format (CultureInfo.CurrentUICulture, Strings.SchemaAlreadyOpened, newSchema.FullName);           
                schemaCreatedWithNoErrors = false;
                return;
            }

            // The comparison set is the Schemas property, so only the normal entries it returns
            // take part. Which standard schemas appear depends on the ShowStandardSchemasInNavPane
            // setting.
            foreach( IECSchema knownSchema in Schemas )
            {
                if ( string.Equals( knownSchema.Name, newSchema.Name, StringComparison.OrdinalIgnoreCase) )
                {
                    errorMessage = string.Format( CultureInfo.CurrentUICulture, Strings.SchemaWithDifferentVerAlreadyLoaded, knownSchema.Name );
                    schemaCreatedWithNoErrors = false;
                    break;
                }
                else if ( string.Equals( knownSchema.NamespacePrefix, newSchema.NamespacePrefix, StringComparison.OrdinalIgnoreCase) )
                {
                    errorMessage = string.Format( CultureInfo.CurrentUICulture, Strings.SchemaWithNamespacePrefixExists, newSchema.NamespacePrefix );
                    schemaCreatedWithNoErrors = false;
                    break;
                }
                else if ( string.Equals( knownSchema.FullName, newSchema.FullName, StringComparison.OrdinalIgnoreCase) )
                {
                    errorMessage = string.Format( CultureInfo.CurrentUICulture, Strings.Schema0AlreadyExist, newSchema.FullName );
                    schemaCreatedWithNoErrors = false;
                    break;
                }
            }

            // The schema manager is asked only when no conflict has been found in the workspace
            // itself.
            if (true == schemaCreatedWithNoErrors)
            {
                // look in the existing list - we don't want to add a schema with the same full name
                // either as an ECSchemaPlugin Schema  or as an ECSchemaConverted schema
                ECSchemaInfo [] schemaInfos = ECSchemaManager.GetInstance().GetSchemaInfos(null); 
                foreach (ECSchemaInfo schemaInfo in schemaInfos)
                {
                    if (true == string.Equals(schemaInfo.SchemaFullName, newSchema.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        errorMessage = string.Format( CultureInfo.CurrentUICulture, Strings.Schema0AlreadyExist, newSchema.FullName );
                        schemaCreatedWithNoErrors = false;
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Throws if no normal entry matches, ignoring case. The dictionary keeps the Entry when a
        /// supplemented entry still uses that full name, because the two lists share Entry objects.
        /// Afterwards the class map is rebuilt, the removal event fires, and ModifiedStatusChanged
        /// is raised.
        /// </summary>
        public void RemoveNormalSchema( string schemaName )
        {
            Entry entry = GetNormalEntryBySchemaFullName( schemaName );

            if (entry == null)
                throw ThrowingPolicy.Apply(new ProgrammerException(string.Format(CultureInfo.CurrentUICulture, Strings.SchemaIsNotFound, schemaName)));

            m_Entries.Remove( entry );

            // Check if the schema exist in other CV schemas as well
            Entry otherEntry = GetEntryfromCVListBySchemaFullName(schemaName);
            if (otherEntry == null)
                m_allschemalist.Remove(schemaName);

            // Rebuilt before the events fire, so handlers already see the map without this schema.
            RebuildClassBackReferenceMap();

            RaiseNormalSchemaRemoved( entry.ECSchema );

            //no MRU update for removal
            RaiseModifiedStatusChanged();
        }

        /// <summary>
        /// Matches the name against primary schemas only. The primary and each supplemental are
        /// dropped from the dictionary unless a normal entry still holds the same full name. After
        /// that the supplemented entry is removed, the map is rebuilt and both events fire.
        /// </summary>
        public void RemoveCVEntryByPrimarySchemaName (string schemaName)
        {
            CVEntry entry = GetCVEntryfromCVListByPrimarySchemaFullName(schemaName);

            if (entry == null)
                throw ThrowingPolicy.Apply(new ProgrammerException(string.Format (CultureInfo.CurrentUICulture, Strings.SchemaIsNotFound, schemaName)));

            // Check if the schema exist in other CV schemas as well
            if (GetNormalEntryBySchemaFullName (entry.PrimarySchemaEntry.SchemaFullName) == null)
                m_allschemalist.Remove(entry.PrimarySchemaEntry.SchemaFullName);
            foreach (Entry supplementalEntry in entry.SupplementalSchemasEntries)
            {
                if (GetNormalEntryBySchemaFullName(supplementalEntry.SchemaFullName) == null)
                    m_allschemalist.Remove(supplementalEntry.SchemaFullName);
            }

            m_CVEntries.Remove( entry );
            
            RebuildClassBackReferenceMap();
            
            RaiseSupplementedSchemaRemoved( entry.PrimarySchemaEntry.ECSchema );
            
            //no MRU update for removal
            RaiseModifiedStatusChanged();
        }

        /// <summary>
        /// Adds a freshly created schema. Its entry starts new and modified, it is put into the
        /// locater cache, and ModifiedStatusChanged is raised.
        /// </summary>
        public void AddNewNormalSchema( IECSchema schema ) 
        {
            AddNormalSchema(schema, true);
        }

        /// <summary>
        /// Adds an already existing schema. A newly built entry starts neither new nor modified,
        /// and no ModifiedStatusChanged is raised.
        /// </summary>
        public void AddNormalSchema(IECSchema schema) 
        {
            AddNormalSchema(schema, false);
        }

        /// <summary>
        /// An ordinal, case-insensitive comparison, so "Foo.01.00" equals "FOO.01.00". It is used
        /// by every list lookup in this class.
        /// </summary>
        static bool IsEquals(string schema1, string schema2)
        {
            return string.Equals(schema1, schema2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A schema that appears only as a supplemental does not count as loaded here.
        /// </summary>
        public bool IsSchemaLoadedInWorkspace( String schemaFullName )
        {
            return GetNormalEntryBySchemaFullName( schemaFullName ) != null || GetCVEntryfromCVListByPrimarySchemaFullName( schemaFullName ) != null;
        }

        /// <summary>
        /// A duplicate in the normal list throws. If the dictionary already holds an Entry for this
        /// full name, for example as a supplemental, that Entry is reused. The reused Entry keeps
        /// its flags, and isNew is ignored for it. The map is rebuilt before SchemaAdded, so
        /// handlers see the new classes.
        /// </summary>
        private void AddNormalSchema(IECSchema schema, bool isNew)
        {
            if (schema == null)
                throw new ArgumentNullException("schema");

            if (GetNormalSchemaByFullName(schema.FullName) != null)
            {
                string _strMessage = string.Format(CultureInfo.CurrentUICulture, Strings.Schema0AlreadyExist, schema.FullName);
                throw ThrowingPolicy.Apply(new ProgrammerException(_strMessage));
            }

            Entry entry = null;
            // The lookup is case-sensitive, unlike the normal-list duplicate check above.
            m_allschemalist.TryGetValue(schema.FullName, out entry);

            if (entry == null)
            {
                entry = new Entry(schema, isNew);
                m_allschemalist.Add(entry.SchemaFullName, entry);
            }
            m_Entries.Add(entry);

            RebuildClassBackReferenceMap();

            RaiseSchemaAdded(schema);
            
            if (isNew)
            {
                // Passes null for the supplementals because a normal schema has none.
                SchemaLocaterHelper.AddSchemasToCESchemaLocaterCache (schema, null);
                
                RaiseModifiedStatusChanged();
            }            
        }

        public void AddCVSchema(IECSchema primarySchema, IECSchema[] supplementarySchema)
        {
            AddCVSchema(primarySchema, supplementarySchema, false);
        }

        public void AddNewCVSchema(IECSchema primarySchema, IECSchema[] supplementarySchema)
        {
            AddCVSchema(primarySchema, supplementarySchema, true);
        }

        /// <summary>
        /// The supplementarySchema array itself must not be null, since both loops enumerate it. An
        /// empty array gives a supplemented entry with no supplementals. Every element is checked
        /// before any state changes, so a null element leaves the workspace untouched. Existing
        /// dictionary Entries are reused by full name; otherwise new ones are made with the given
        /// isNew.
        /// </summary>
        private void AddCVSchema(IECSchema primarySchema, IECSchema[] supplementarySchema, bool isNew)
        {
            if (primarySchema == null)
                throw new ArgumentNullException("primarySchema");

            foreach (IECSchema supplementalSchema in supplementarySchema)
            {
                if (supplementalSchema == null)
                    throw new ArgumentNullException("supplementarySchema");
            }

            Entry primaryEntry = null;
            // Sized to the input, one slot per supplemental. GetLength(0) of a one-dimensional
            // array equals its Length.
            Entry[] supplementalEntries = new Entry[supplementarySchema.GetLength(0)];

            m_allschemalist.TryGetValue(primarySchema.FullName, out primaryEntry);
            if (primaryEntry == null)
            {
                primaryEntry = new Entry(primarySchema, isNew);
                m_allschemalist.Add(primaryEntry.SchemaFullName, primaryEntry);
            }

            int i = 0;
            foreach (IECSchema supplementalSchema in supplementarySchema)
            {
                Entry supplementalEntry = null;
                m_allschemalist.TryGetValue(supplementalSchema.FullName, out supplementalEntry);
                if (supplementalEntry == null)
                {
                    supplementalEntry = new Entry(supplementalSchema, isNew);
                    m_allschemalist.Add(supplementalEntry.SchemaFullName, supplementalEntry);
                }

                supplementalEntries[i] = supplementalEntry;
                i ++;
            }

            // The new supplemented entry is appended and shares its Entry objects with the
            // dictionary.
            CVEntry entry = new CVEntry(primaryEntry, supplementalEntries);
            m_CVEntries.Add(entry);

            RebuildClassBackReferenceMap();

            // Only the primary schema is announced, not the supplementals.
            RaiseSchemaAdded(primaryEntry.ECSchema);
            
            if (isNew)
            {
                // Unlike the normal path, this also hands the supplemental schemas to the locater
                // cache.
                SchemaLocaterHelper.AddSchemasToCESchemaLocaterCache (primarySchema, supplementarySchema);
                
                RaiseModifiedStatusChanged();
            }
       
        }

        /// <summary>
        /// Replaces the supplemental array of each supplemented entry whose primary matches,
        /// ignoring case. A name with no match changes nothing. Entries missing from the dictionary
        /// are created new, and so also modified. Entries dropped from the array stay in the
        /// dictionary. This method neither rebuilds the class map nor raises events.
        /// </summary>
        public void UpdateCVSchema (string primarySchemaFullName, IECSchema[] supplementalSchemas)
        {
            foreach (CVEntry cvEntry in m_CVEntries)
            {
                if (IsEquals (cvEntry.PrimarySchemaEntry.SchemaFullName, primarySchemaFullName))
                {
                    int i = 0;
                    Entry[] supplementalEntries = new Entry[supplementalSchemas.Length];
                    foreach (IECSchema supplementalSchema in supplementalSchemas)
                    {
                        Entry supplementalEntry = null;
                        m_allschemalist.TryGetValue (supplementalSchema.FullName, out supplementalEntry);
                        if (supplementalEntry == null)
                        {
                            supplementalEntry = new Entry(supplementalSchema, true);
                            m_allschemalist.Add(supplementalEntry.SchemaFullName, supplementalEntry);
                        }

                        supplementalEntries[i] = supplementalEntry;
                        i ++;
                    }
                    cvEntry.SupplementalSchemasEntries = supplementalEntries;
                }
            }
        }

        /// <summary>
        /// Returns at once for a null or empty array. If the name is a supplemented primary, the
        /// new supplementals are put ahead of the existing ones. If it names a normal schema, that
        /// schema is turned into a supplemented one. If it names neither, SchemaNotFound is thrown.
        /// </summary>
        public void AddSupplementalsToSchema(string primarySchemaFullName, params IECSchema[] supplementalSchemas)
        {
            if (null == supplementalSchemas || supplementalSchemas.Length == 0)
                return;

            CVEntry cvEntry = GetCVEntryfromCVListByPrimarySchemaFullName(primarySchemaFullName);
            if (null == cvEntry)
            {
                Entry normalEntry = GetNormalEntryBySchemaFullName(primarySchemaFullName);
                if (null == normalEntry)
                    throw ThrowingPolicy.Apply(new Bentley.ECObjects.ECObjectsException.SchemaNotFound(primarySchemaFullName, "MetaSchemaECPlugin Workspace"));

                // The order matters. AddCVSchema first reuses the normal schema's dictionary
                // Entry, which carries its flags across. RemoveNormalSchema then finds the name in
                // the supplemented list and keeps the dictionary key. Done the other way round,
                // the key would be dropped and a fresh Entry created.
                AddCVSchema(normalEntry.ECSchema, supplementalSchemas);
                RemoveNormalSchema(primarySchemaFullName);
            }
            else
            {
                // cvEntry contains the Array of Entries ! In above cases we did not have enough space.
                List<Entry> supplementalEntries = new List<Entry>(cvEntry.SupplementalSchemasEntries.Length + supplementalSchemas.Length);
                foreach (IECSchema supplementalSchema in supplementalSchemas)
                {
                    Entry supplementalEntry = null;
                    if (!m_allschemalist.TryGetValue(supplementalSchema.FullName, out supplementalEntry))
                    {
                        supplementalEntry = new Entry(supplementalSchema, true);
                        m_allschemalist.Add(supplementalEntry.SchemaFullName, supplementalEntry);
                    }

                    supplementalEntries.Add(supplementalEntry);
                }
                supplementalEntries.AddRange(cvEntry.SupplementalSchemasEntries);
                cvEntry.SupplementalSchemasEntries = supplementalEntries.ToArray();
                // The map is rebuilt here, but unlike the conversion path no event is raised.
                RebuildClassBackReferenceMap();
            }
        }

        /// <summary>
        /// A single case-sensitive dictionary lookup that covers normal, primary and supplemental
        /// schemas. It returns null when nothing matches. A null name makes the Dictionary throw
        /// ArgumentNullException.
        /// </summary>
        public IECSchema GetSchemaFromWholeList(string schemaName)
        {
            Entry entry = null;

            m_allschemalist.TryGetValue(schemaName, out entry);
            
            if (entry != null)
            {
                return entry.ECSchema;
            }

            return null;
        }

        /// <summary>
        /// After a direct miss, scans the referenced schemas of every dictionary schema and
        /// compares them by full name, ignoring case. It returns the first match in dictionary
        /// order.
        /// </summary>
        public IECSchema GetSchemaFromWholeList(string schemaName, bool searchInReferences)
        {
            IECSchema schema = GetSchemaFromWholeList(schemaName);

            if (null != schema)
                return schema;

            if (searchInReferences)
            {
                foreach (KeyValuePair<string, Entry> item in m_allschemalist)
                {
                    IECSchema[] referencedSchemas = item.Value.ECSchema.GetReferencedSchemas();
                    foreach (IECSchema referencedSchema in referencedSchemas)
                    {
                        if (IsEquals (referencedSchema.FullName, schemaName))
                            return referencedSchema;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Yields KeyValuePair&lt;string, Entry&gt; items. Callers must cast Current, as
        /// RebuildClassBackReferenceMap does.
        /// </summary>
        public IEnumerator GetWholeListEnumerator()
        {
            return m_allschemalist.GetEnumerator();
        }

        /// <summary>
        /// Lazily walks the dictionary values, so each shared schema appears once. Changing the
        /// workspace during the walk makes the Dictionary enumerator throw
        /// InvalidOperationException.
        /// </summary>
        public IEnumerable<IECSchema> AllSchemas
        {
            get
            {
                foreach (ECClassEditorWorkspace.Entry schemaEntry in m_allschemalist.Values)
                {
                    yield return schemaEntry.ECSchema;
                }
            }
        }

        /// <summary>
        /// Yields normal schemas first and then supplemented primaries. Supplementals are left out,
        /// and no standard-schema filter applies, unlike Schemas.
        /// </summary>
        public IEnumerable<IECSchema> AllPrimarySchemas
        {
            get
            {
                foreach (ECClassEditorWorkspace.Entry schemaEntry in m_Entries)
                {
                    yield return schemaEntry.ECSchema;
                }
                foreach (ECClassEditorWorkspace.CVEntry schemaEntry in m_CVEntries)
                {
                    yield return schemaEntry.PrimarySchemaEntry.ECSchema;
                }
            }
        }

        /// <summary>
        /// Reflects the last rebuild. While indexing is off it is not refreshed.
        /// </summary>
        public ClassBackReferenceMap ClassReferenceMap
        {
            get { return _classBackReferenceMap; }
        }

        /// <summary>
        /// Re-keys an Entry after its schema was renamed. The caller passes the old key, and the
        /// new key is read from the schema's current FullName. Removing before adding lets an
        /// unchanged name work. If the new name is already a key, Dictionary.Add throws
        /// ArgumentException. It returns false when the old key is not found.
        /// </summary>
        public bool UpdateSchemaNameInWholeList(string oldFullName)
        {
            Entry entry = null;
            if (m_allschemalist.TryGetValue(oldFullName, out entry))
            {
                m_allschemalist.Remove( oldFullName );          
                m_allschemalist.Add(entry.ECSchema.FullName, entry);
                RebuildClassBackReferenceMap();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets all normal (standard schemas included) schemas.
        /// </summary>
        public IECSchema[] Schemas
        {
            // With the setting ShowStandardSchemasInNavPane equal to "1", every normal schema is
            // returned. Any other value, or a missing key, drops the schemas that IsStandardSchema
            // recognises by name. For example, three normal entries with one standard one and no
            // setting give an array of two. Supplemented schemas are never included.
            get 
            {   
                string sHideStandardSchemas = "";
                // A missing key is treated as "0", which hides standard schemas.
                if (System.Configuration.ConfigurationManager.AppSettings["ShowStandardSchemasInNavPane"] == null)
                {
                    sHideStandardSchemas = "0";
                }
                else
                {
                    sHideStandardSchemas = System.Configuration.ConfigurationManager.AppSettings["ShowStandardSchemasInNavPane"].ToString();
                }

                int iStandardSchemasCounter = 0;

                // The first pass counts standard schemas so the result array can be sized exactly
                // before it is filled.
                if (m_Entries.Count != 0)
                {
                    for (int i=0; i < m_Entries.Count; i++)                    {
                        if (Bentley.ECObjects.Standards.StandardSchemas.IsStandardSchema(m_Entries[i].ECSchema.Name)) {
                            iStandardSchemasCounter = iStandardSchemasCounter + 1;
                        }
                    }
                }

            
                IECSchema[] schemas;
                if ( sHideStandardSchemas == "1") {
                    schemas =  new IECSchema[m_Entries.Count];
                } else {
                    schemas = new IECSchema[m_Entries.Count - iStandardSchemasCounter];
                }
                

                if (m_Entries.Count != 0)
                {
                    int Counter = 0;
                    for (int i=0; i < m_Entries.Count; i++)                
                    {
                        // Every entry is copied in this mode, so the source and target indexes
                        // stay equal.
                        if (sHideStandardSchemas == "1") { 
                            schemas [i] = m_Entries[i].ECSchema;
                        } else {
                        //If Standard Schema, do not show it.
                            if (!Bentley.ECObjects.Standards.StandardSchemas.IsStandardSchema(m_Entries[i].ECSchema.Name)) {
                                // Counter packs the non-standard schemas into the front of the
                                // smaller array.
                                schemas [Counter] = m_Entries[i].ECSchema;
                                Counter = Counter + 1;
                            }
                        } 
                    }
                }
                return schemas;
            }
        }

        public IECSchema[] SupplementedSchemas
        {
            get
            {
                // One slot per supplemented entry, holding its primary schema in list order. An
                // empty list gives an empty array.
                IECSchema[] cvSchemas = new IECSchema[m_CVEntries.Count];
                if ( m_CVEntries.Count != 0)
                {
                    for (int i=0; i < m_CVEntries.Count; i++)
                    {
                        cvSchemas[i] = (m_CVEntries[i]).PrimarySchemaEntry.ECSchema;
                    }
                }
                return cvSchemas;
            }
        }

        /// <summary>
        /// Gets Standard schemas only. Note: Standard schemas are treated ad normal schemas in the workspace !
        /// </summary>
        public IECSchema[] StandardSchemas
        {
            // Works as the complement of Schemas. With the setting "1" an empty array is returned,
            // because Schemas already contains them. Otherwise it returns the normal entries whose
            // full name is in the standard full-name list.
            get
            {
                
                string sHideStandardSchemas = "";
                if (System.Configuration.ConfigurationManager.AppSettings["ShowStandardSchemasInNavPane"] == null) {
                    sHideStandardSchemas = "0";
                } else {
                    sHideStandardSchemas = System.Configuration.ConfigurationManager.AppSettings["ShowStandardSchemasInNavPane"].ToString();
                }
                
            
                IList<string> standardSchemas = Bentley.ECObjects.Standards.StandardSchemas.GetFullSchemaNames;
                int Counter = 0;
                if (m_Entries.Count != 0)
                {
                    for (int i=0; i < m_Entries.Count; i++)
                    {             
                        if (standardSchemas.Contains(m_Entries[i].SchemaFullName)) {
                            Counter = Counter + 1;
                        }
                    }
                }
                
                // The setting is checked only after the counting pass. The early return skips the
                // fill loop.
                IECSchema[] schemas = null;
                if (sHideStandardSchemas == "1") {
                    schemas = new IECSchema[0];
                    return schemas;
                } else {
                    schemas = new IECSchema[Counter];
                }
                
                if (m_Entries.Count != 0)
                {
                    int Counter2 = 0;
                    for (int i=0; i < m_Entries.Count; i++) 
                    {
                        if (standardSchemas.Contains(m_Entries[i].SchemaFullName)) {
                            schemas [Counter2] = m_Entries[i].ECSchema;
                            Counter2 = Counter2 + 1;
                        }
                    }
                }
                return schemas;
            }
        }
        
        /// <summary>
        /// The workspace never assigns this itself. It must be set before TryCreateAndAddNewSchema
        /// is used.
        /// </summary>
        public ECClassEditorSchemaFactory SchemaFactory
        {
            get { return m_schemaFactory; }
            set { m_schemaFactory = value; }
        }

        public RepositoryConnection RepositoryConnection
        {
            get {return m_connection;}
        }

        /// <summary>
        /// Gives the same instance as ClassReferenceMap. FindDerivedClasses and
        /// UpdateDerivedClassIndex dereference it while indexing is on.
        /// </summary>
        private ClassBackReferenceMap ClassBackReferenceMap
        {
            get { return _classBackReferenceMap; }
        }
    
        /// <summary>
        /// The setter acts only on a real change. Turning it on rebuilds the map from the current
        /// dictionary. Turning it off leaves the old map in place and unused by FindDerivedClasses.
        /// </summary>
        public bool UseDerivedClassIndexing
        {
            get { return _useClassBackReferenceMap; }
            set
            {
                if (_useClassBackReferenceMap != value)
                {
                    _useClassBackReferenceMap = value;
                    if (value)
                        RebuildClassBackReferenceMap();
                }
            }
        }

        /// <summary>
        /// Looks only in the normal list and silently ignores an unknown name.
        /// ModifiedStatusChanged fires only when at least one flag actually changes.
        /// </summary>
        public void SetSchemaStatus(string strSchemaName, bool isModified, bool isNew)
        {
            Entry removeEntry = GetNormalEntryBySchemaFullName(strSchemaName);
            if (removeEntry != null)
            {
                if (removeEntry.IsModified != isModified ||
                    removeEntry.IsNew != isNew)
                {
                    removeEntry.IsModified = isModified;
                    removeEntry.IsNew = isNew;
                    RaiseModifiedStatusChanged();
                }
            }
        }

        /// <summary>
        /// Searches the supplemented entries (primary and supplementals) first and the normal list
        /// second. Because Entries are shared through the dictionary, a schema held by both lists
        /// is usually the same object either way.
        /// </summary>
        public void SetSchemaFromWholeListStatus (string strSchemaName, bool isModified, bool isNew)
        {
            Entry entry = GetEntryfromCVListBySchemaFullName (strSchemaName);
            if (entry == null)
                entry = GetNormalEntryBySchemaFullName (strSchemaName);
            if (entry != null)
            {
                if (entry.IsModified != isModified || entry.IsNew != isNew)
                {
                    entry.IsModified = isModified;
                    entry.IsNew = isNew;
                    RaiseModifiedStatusChanged();
                }
            }
        }

        /// <summary>
        /// Keeps the current new flag. Unlike SetSchemaStatus, an unknown name throws, because
        /// IsNormalSchemaNew throws.
        /// </summary>
        public void SetNormalSchemaModifiedStatus(string strSchemaName, bool isModified)
        {
            SetSchemaStatus(strSchemaName, isModified, IsNormalSchemaNew(strSchemaName));
        }

        /// <summary>
        /// Keeps the current new flag and throws for a name that neither list holds.
        /// </summary>
        public void SetSchemaFormWholeListModifiedStatus(string strSchemaName, bool isModified)
        {
            SetSchemaFromWholeListStatus (strSchemaName, isModified, IsSchemaFromWholeListNew (strSchemaName));
        }
        
        /// <summary>
        /// Returns false for an unknown name instead of throwing.
        /// </summary>
        public bool IsNormalSchemaModified(string schemaFullName)
        {
            Entry entry = GetNormalEntryBySchemaFullName (schemaFullName);

            return (entry != null && entry.IsModified);
        }

        /// <summary>
        /// With checkOnlySpecifiedSchema true, it reads the flag of that one Entry and throws if no
        /// supplemented entry holds it. Otherwise it finds the supplemented entry that holds the
        /// name as primary or supplemental. It returns true if the primary or any supplemental of
        /// that entry is modified.
        /// </summary>
        public bool IsSupplementedSchemaModified (string schemaFullName, bool checkOnlySpecifiedSchema)
        {
            bool isModified = false;
            Entry entry;
            
            if (checkOnlySpecifiedSchema)
            {
                entry = GetEntryfromCVListBySchemaFullName (schemaFullName);
                if (entry == null)
                    throw ThrowingPolicy.Apply(new ProgrammerException(string.Format (CultureInfo.CurrentUICulture, Strings.SchemaIsNotFound, schemaFullName)));
                
                isModified = entry.IsModified;
            }
            else
            {
                CVEntry cvEntry = GetCVEntryfromCVListBySchemaFullName(schemaFullName);
                isModified = cvEntry.PrimarySchemaEntry.IsModified;
                if (!isModified)
                {
                    foreach (Entry supplementalEntry in cvEntry.SupplementalSchemasEntries)
                    {
                        if (supplementalEntry.IsModified)
                        {
                            isModified = true;
                            break;
                        }
                    }
                }
            }
            
            return isModified;
        }

        public bool IsNormalSchemaNew(string schemaName)
        {
            Entry entry = GetNormalEntryBySchemaFullName (schemaName);
            if (entry != null)
                return entry.IsNew;
            throw ThrowingPolicy.Apply(new ProgrammerException(string.Format (CultureInfo.CurrentUICulture, Strings.SchemaIsNotFound, schemaName)));
        }

        /// <summary>
        /// Checks the supplemented entries before the normal list, with the same order as
        /// SetSchemaFromWholeListStatus. It throws when neither holds the name.
        /// </summary>
        public bool IsSchemaFromWholeListNew(string schemaName)
        {
            Entry entry = GetEntryfromCVListBySchemaFullName (schemaName);
            if (entry == null)
                entry = GetNormalEntryBySchemaFullName (schemaName);
            if (entry != null)
                return entry.IsNew;
            throw ThrowingPolicy.Apply(new ProgrammerException(string.Format (CultureInfo.CurrentUICulture, Strings.SchemaIsNotFound, schemaName)));
        }

        /// <summary>
        /// Returns true when any normal, primary or supplemental Entry is modified. New entries
        /// start modified, so an unsaved new schema counts.
        /// </summary>
        public bool HasModifiedSchemas
        {
            get
            {
                foreach (Entry entry in m_Entries)
                {
                    if (entry.IsModified)
                        return true;
                }
                foreach (CVEntry entry in m_CVEntries)
                {
                    if (entry.PrimarySchemaEntry.IsModified)
                        return true;
                    foreach (Entry supplementalEntry in entry.SupplementalSchemasEntries)
                    {
                        if (supplementalEntry.IsModified)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Normal entries only, matched without regard to case, with no reference search.
        /// </summary>
        public IECSchema this[string schemaFullName]
        {
            get
            {
                return GetNormalSchemaByFullName(schemaFullName);
            }
        }

        /// <summary>
        /// Returns schema by full name. Does not return supplemented, but standard.
        /// </summary>
        /// <param name="schemaFullName"></param>
        /// <param name="searchInReferences">Also search in schema references</param>
        /// <returns></returns>
        /// 
        public IECSchema GetNormalSchemaByFullName(string schemaFullName, bool searchInReferences)
        {
            // A null or empty name returns null before any search.
            if (string.IsNullOrEmpty(schemaFullName))
                return null;

            Entry schemaEntry = GetNormalEntryBySchemaFullName(schemaFullName);
            if (null != schemaEntry)
                return schemaEntry.ECSchema;

            if (null == schemaEntry &&
                 searchInReferences)
            {
                // Only the references of normal entries are searched. The first full-name match,
                // ignoring case, wins.
                foreach (Entry item in m_Entries)
                {
                    foreach (IECSchema referencedSchema in item.ECSchema.GetReferencedSchemas())
                    {
                        if (IsEquals(referencedSchema.FullName, schemaFullName))
                            return referencedSchema;
                    }
                }
            }

            return null;
        }


        public IECSchema GetNormalSchemaByFullName(string schemaName)
        {
           return GetNormalSchemaByFullName(schemaName, false);
        }

        protected Entry GetNormalEntryBySchemaFullName(string schemaFullName)
        {
            // A linear, case-insensitive scan. The first matching entry is returned.
            foreach (Entry entry in m_Entries)
            {
                if (IsEquals(entry.SchemaFullName, schemaFullName))
                    return entry;
            }
            return null;
        }

        /// <summary>
        /// Returns standard or supplemented schemas
        /// </summary>
        /// <param name="schemaFullName"></param>
        /// <returns></returns>
        protected Entry GetEntryfromCVListBySchemaFullName(string schemaFullName)
        {
            // Searches only the supplemented list, testing each primary before its supplementals,
            // and returns the matching Entry itself rather than its supplemented entry.
            foreach (ECClassEditorWorkspace.CVEntry entry in m_CVEntries)
            {
                if (IsEquals(entry.PrimarySchemaEntry.SchemaFullName, schemaFullName))
                    return entry.PrimarySchemaEntry;
                else
                {
                    foreach (ECClassEditorWorkspace.Entry supplementalEntry in entry.SupplementalSchemasEntries)
                    {
                        if (IsEquals(supplementalEntry.SchemaFullName, schemaFullName))
                            return supplementalEntry;
                    }
                }
                
            }
            return null;
        }
        
        public CVEntry GetCVEntryfromCVListBySchemaFullName(string schemaFullName)
        {
            // Same scan as above, but it returns the supplemented entry that holds the name.
            foreach (ECClassEditorWorkspace.CVEntry entry in m_CVEntries)
            {
                if (IsEquals(entry.PrimarySchemaEntry.SchemaFullName, schemaFullName))
                    return entry;
                else
                {
                    foreach (ECClassEditorWorkspace.Entry supplementalEntry in entry.SupplementalSchemasEntries)
                    {
                        if (IsEquals(supplementalEntry.SchemaFullName, schemaFullName))
                            return entry;
                    }                    
                }
                
            }
            return null;
        }
        
        /// <summary>
        /// Do we have to use this method ? (StandardSchemaEntry is not contained in CVEntries)
        /// </summary>
        /// <param name="primaryschemaFullName"></param>
        /// <returns></returns>
        public CVEntry GetCVEntryfromCVListByPrimarySchemaFullName(string primaryschemaFullName)
        {
            // Matches primary schemas only, so a supplemental name returns null.
            foreach (ECClassEditorWorkspace.CVEntry entry in m_CVEntries)
            {
                if (IsEquals(entry.PrimarySchemaEntry.SchemaFullName, primaryschemaFullName))
                    return entry;
            }
            return null;
        }

        /// <summary>
        /// Drops a leading "N:" or "S:" marker, taking two characters. "N:abc:Pipe" becomes
        /// "abc:Pipe", a lone "S" becomes empty, and "X:Pipe" is returned unchanged.
        /// </summary>
        private static string RemoveNormalSupplementedInfoFromInstanceId(string strInstanceID) 
        {
            string[] strSplittedInstanceID = strInstanceID.Split(':');
            if ("N" == strSplittedInstanceID[0] || "S" == strSplittedInstanceID[0])
            {
                if (strSplittedInstanceID.Length > 1)
                    return strInstanceID.Substring(2);
                else
                    return string.Empty;
            }
            else
                return strInstanceID;
        }

        /// <summary>
        /// For a name of the form "prefix:Class", it first tries ecSchema when its prefix or full
        /// name equals the qualifier. Otherwise it builds candidates from Schemas,
        /// SupplementedSchemas and ecSchema's references, and resolves the prefix among them. A
        /// name that does not split into exactly two parts goes straight to ecSchema.GetClass, so
        /// "a:b:c" is looked up whole. Any exception is traced and leaves the result null.
        /// </summary>
        public IECClass FindClass(IECSchema ecSchema, string strClassName) 
        {
            IECClass currentClass = null;
            try
            {
                strClassName = RemoveNormalSupplementedInfoFromInstanceId (strClassName);

                string[] splitedClassName = strClassName.Split(':');
                if (splitedClassName.Length == 2)
                {
                    string strClassNameTemp = splitedClassName[1];
                    if (ecSchema != null)
                    {
                        if (ecSchema.NamespacePrefix == splitedClassName[0] || ecSchema.FullName == splitedClassName[0])
                        { 
                            currentClass = ecSchema[strClassNameTemp];
                        }
                    }
                    if (currentClass == null)
                    {
                        ArrayList referencedSchemaList = new ArrayList ();

                        referencedSchemaList.AddRange(Schemas);
                        referencedSchemaList.AddRange(SupplementedSchemas);
                        // ArrayList.Remove drops only the first element equal to ecSchema. With no
                        // equal element present, nothing is removed.
                        referencedSchemaList.Remove (ecSchema);             // Do not search in himself

                        // A reference is added only if no candidate already has the same full
                        // name, ignoring case.
                        foreach(IECSchema schema in ecSchema.GetReferencedSchemas())
                        {
                            if (!hasSchema (referencedSchemaList, schema))
                            {
                                referencedSchemaList.Add(schema);
                            }
                        }

                        IECSchema foundSchema = null;
                        ArrayList pSchemaList = new ArrayList ();
                        foreach(IECSchema schema in referencedSchemaList )
                        {
                            // The prefix test uses ==, so it is case-sensitive, unlike the
                            // full-name checks.
                            if(schema.NamespacePrefix == splitedClassName[0])
                            {
                                if (pSchemaList.Count == 0)
                                {
                                    pSchemaList.Add(schema);
                                }
                                else
                                {
                                    // Candidates with the same prefix and the same major.minor
                                    // version count as one, and the first one is kept. Prefix
                                    // "abc" at versions 1.0, 1.0 and 2.0 leaves two candidates and
                                    // opens the dialog.
                                    bool hasSameVersion = false;
                                    foreach(IECSchema pSchema in pSchemaList)
                                    {
                                        if (pSchema.VersionMajor == schema.VersionMajor && pSchema.VersionMinor == schema.VersionMinor)
                                        {
                                            hasSameVersion = true;
                                            break;
                                        }
                                    }
                                    if (!hasSameVersion)
                                    {
                                        pSchemaList.Add(schema);
                                    }
                                }
                            }
                        }
                        if (pSchemaList.Count == 1)
                        {
                            foundSchema = (IECSchema)pSchemaList[0];
                        }
                        else if (pSchemaList.Count > 1)
                        {
                            // Shows a modal selection dialog that blocks until the user closes it.
                            // Cancelling leaves foundSchema null.
                            ECSchemaPluginCore.FSelectSchema dlg = new ECSchemaPluginCore.FSelectSchema ();
                            dlg.SchemasList = pSchemaList;
                            
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                foundSchema = dlg.SelectedSchema;
                            }
                        }
                        if (foundSchema == null)
                        {
                            // Here currentClass is still null, so the caller gets null.
                            return currentClass;
                        }
                        else
                        {
                           // The indexer may return null when the chosen schema has no class of
                           // that name.
                           return  foundSchema[strClassNameTemp];
                        }
                    }
                }
                else if (ecSchema != null)
                {
                    currentClass = ecSchema.GetClass(strClassName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }

            return currentClass;
        }

        /// <summary>
        /// With the flag false it just calls the two-argument overload. With it true it runs the
        /// same steps, but the candidate list takes in the references of every schema in Schemas
        /// instead of only ecSchema's references.
        /// </summary>
        public IECClass FindClass(IECSchema ecSchema, string strClassName, bool lookInReferencesOfAllSchemas)
        {
            IECClass currentClass = null;

            try
            {
                if (!lookInReferencesOfAllSchemas)
                {
                    return FindClass(ecSchema, strClassName);
                }

                strClassName = RemoveNormalSupplementedInfoFromInstanceId (strClassName);

                string[] splitedClassName = strClassName.Split(':');
                if (splitedClassName.Length == 2)
                {
                    string strClassNameTemp = splitedClassName[1];
                    if (ecSchema != null)
                    {
                        if (ecSchema.NamespacePrefix == splitedClassName[0] || ecSchema.FullName == splitedClassName[0])
                        { 
                            currentClass = ecSchema[strClassNameTemp];
                        }
                    }
                    if (currentClass == null)
                    {
                        ArrayList referencedSchemaList = new ArrayList ();

                        referencedSchemaList.AddRange(Schemas);
                        referencedSchemaList.AddRange(SupplementedSchemas);
                        referencedSchemaList.Remove (ecSchema);             // Do not search in himself

                        // Full names are compared without regard to case, so a reference shared by
                        // several schemas is added once.
                        foreach(IECSchema schema in Schemas)
                        {
                            foreach(IECSchema schema2 in schema.GetReferencedSchemas())
                                {
                                    if (!hasSchema (referencedSchemaList, schema2))
                                    {
                                        referencedSchemaList.Add(schema2);
                                    }
                                }
                        }

                        IECSchema foundSchema = null;
                        ArrayList pSchemaList = new ArrayList ();
                        foreach(IECSchema schema in referencedSchemaList )
                        {
                            if(schema.NamespacePrefix == splitedClassName[0])
                            {
                                if (pSchemaList.Count == 0)
                                {
                                    pSchemaList.Add(schema);
                                }
                                else
                                {
                                    bool hasSameVersion = false;
                                    foreach(IECSchema pSchema in pSchemaList)
                                    {
                                        if (pSchema.VersionMajor == schema.VersionMajor && pSchema.VersionMinor == schema.VersionMinor)
                                        {
                                            hasSameVersion = true;
                                            break;
                                        }
                                    }
                                    if (!hasSameVersion)
                                    {
                                        pSchemaList.Add(schema);
                                    }
                                }
                            }
                        }
                        if (pSchemaList.Count == 1)
                        {
                            foundSchema = (IECSchema)pSchemaList[0];
                        }
                        else if (pSchemaList.Count > 1)
                        {
                            ECSchemaPluginCore.FSelectSchema dlg = new ECSchemaPluginCore.FSelectSchema ();
                            dlg.SchemasList = pSchemaList;
                            
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                foundSchema = dlg.SelectedSchema;
                            }
                        }
                        if (foundSchema == null)
                        {
                            return currentClass;
                        }
                        else
                        {
                           return  foundSchema[strClassNameTemp];
                        }
                    }
                }
                else if (ecSchema != null)
                {
                    currentClass = ecSchema.GetClass(strClassName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }

            return currentClass;
        }

        /// <summary>
        /// With indexing on, it asks the map and returns an empty list for a class the map does not
        /// contain. With indexing off, it scans the classes of Schemas only, matching base classes
        /// by reference. A null ecClass then returns every class that has no base class.
        /// </summary>
        public ArrayList FindDerivedClasses(IECClass ecClass, bool bDeepSearch)
        {

            //Temporary Toggle if we wish to use this opposed to something safer
            if (UseDerivedClassIndexing)
            {
                if (ClassBackReferenceMap.Contains(ecClass))
                    return new ArrayList(ClassBackReferenceMap.GetDerivedClasses(ecClass, bDeepSearch));
                return new ArrayList();
            }

            // Origional Implementation
            ArrayList derivedClassList = new ArrayList();
            foreach (IECSchema schema in Schemas)
            {
                IECClass[] classList = schema.GetClasses();

                for (int i = 0; i < classList.Length; i++)
                {
                    if (classList[i].HasBaseClasses && ecClass != null)
                    { 
                        foreach (IECClass currentClass in classList[i].BaseClasses)
                        {
                            if (ecClass == currentClass)
                            {
                                derivedClassList.Add (classList[i]);

                                // A deep search recurses on each direct child, so descendants
                                // follow their parent in the list. The recursion depth equals the
                                // depth of the hierarchy.
                                if (bDeepSearch)
                                {
                                    ArrayList moreDerivedClassList = FindDerivedClasses(classList[i], bDeepSearch);
                                    derivedClassList.AddRange(moreDerivedClassList);
                                }
                            }
                        }
                    }
                    else if (!classList[i].HasBaseClasses && ecClass == null)
                    {
                        derivedClassList.Add (classList[i]);
                    }
                }

            }

            return derivedClassList;
        }

        /// <summary>
        /// A name of the form "prefix:Name" searches only the first normal entry whose prefix
        /// matches, case-sensitively, and ignores ecSchema. Any other name searches ecSchema's
        /// relationship classes for an exact match. N:/S: markers are not stripped here. Exceptions
        /// are traced and give null.
        /// </summary>
        public IECRelationshipClass FindRelationshipClass(IECSchema ecSchema, string strClassName) 
        {
            IECRelationshipClass currentClass = null;
            try
            {
                string[] splitedClassName = strClassName.Split(':');
                if (splitedClassName.Length == 2)
                {
                    foreach (Entry entry in m_Entries)
                    {
                        IECSchema schema = entry.ECSchema;
                        if (schema.NamespacePrefix == splitedClassName[0])
                        {
                            IECRelationshipClass[] classList = schema.GetRelationshipClasses();
                            // A null class list ends the whole search, not just this schema.
                            if (classList == null) break;

                            for(int i = 0; i < classList.Length; i++)
                            {
                                if (classList[i].Name == splitedClassName[1])
                                {
                                    currentClass = classList[i];
                                    break;
                                }
                            }
                            // The search stops after the first schema with a matching prefix,
                            // whether or not the class was found.
                            break;
                        }
                    }
                }
                else
                {
                    IECRelationshipClass[] classList = ecSchema.GetRelationshipClasses();
                    if (classList != null)
                    {
                        for(int i = 0; i < classList.Length; i++)
                        {
                            if (classList[i].Name == strClassName)
                            { 
                                currentClass = classList[i];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }

            return currentClass;
        }

        public IECRelationshipClass[] FindRelations(IECClass ecClass, bool inSource) 
        {

            // Gathers relationship classes from every normal entry, every primary and every
            // supplemental before filtering.
            ArrayList relationships = new ArrayList();
            foreach (Entry entry in m_Entries)
            {
                relationships.AddRange (entry.ECSchema.GetRelationshipClasses());
            }
            foreach (CVEntry cvEntry in m_CVEntries)
            {
                relationships.AddRange (cvEntry.PrimarySchemaEntry.ECSchema.GetRelationshipClasses());
                
                foreach (Entry supplementalEntry in cvEntry.SupplementalSchemasEntries)
                {
                    relationships.AddRange (supplementalEntry.ECSchema.GetRelationshipClasses());
                }
            }
            ArrayList filteredRelationships = new ArrayList ();
            
            foreach (IECRelationshipClass relClass in relationships)
            {
                // inSource chooses whether a class must appear among the source or the target
                // constraint classes.
                if (inSource)
                {
                    if (relClass.Source.ContainsClass (ecClass))
                    {
                        filteredRelationships.Add (relClass);
                    }
                }
                else
                {
                    if (relClass.Target.ContainsClass (ecClass))
                    {
                        filteredRelationships.Add (relClass);
                    }
                }
            }
            
            // Turns the ArrayList into a typed array. No match gives an empty array.
            return (IECRelationshipClass[])filteredRelationships.ToArray (typeof(IECRelationshipClass));
        }

        /// <summary>
        /// Adds and removes already rebuild the map. This only asks the existing map to update
        /// itself, and does nothing while indexing is off.
        /// </summary>
        public void UpdateDerivedClassIndex()
        {
            if (UseDerivedClassIndexing)
                ClassBackReferenceMap.Update();
        }

        void RaiseModifiedStatusChanged()
        {
            // Handlers receive null event data and must not read it.
            if (this.ModifiedStatusChanged != null)
                this.ModifiedStatusChanged(this, null);
        }

        void RaiseSchemaAdded(IECSchema schema)
        {
            // All three conditions must hold: a subscriber, no BeginUpdate in effect, and a
            // connection.
            if (SchemaAdded != null && !_updating && m_connection != null)
                this.SchemaAdded(this, new WorkSpaceEventArgs(schema, m_connection));
        }

        void RaiseNormalSchemaRemoved(IECSchema schema)
        {
            if (NormalSchemaRemoved != null && !_updating && m_connection != null)
                this.NormalSchemaRemoved(this, new WorkSpaceEventArgs(schema, m_connection));
        }

        void RaiseSupplementedSchemaRemoved(IECSchema schema)
        {
            if (SupplementedSchemaRemoved != null && !_updating && m_connection != null)
                this.SupplementedSchemaRemoved(this, new WorkSpaceEventArgs(schema, m_connection));
        }

        /// <summary>
        /// Copies every dictionary schema into an array and flattens it with BuildFlatSchemaList.
        /// The new map built from that list replaces the old one. Nothing happens while indexing is
        /// off.
        /// </summary>
        private void RebuildClassBackReferenceMap()
        {
            if (UseDerivedClassIndexing)
            {
                IEnumerator enumerator = GetWholeListEnumerator();
                IList<IECSchema> schemaList = new List<IECSchema>();
                while (enumerator.MoveNext())
                {
                    schemaList.Add(((KeyValuePair<string, Entry>)enumerator.Current).Value.ECSchema);
                }

                IECSchema[] referencedSchemasArray = new IECSchema[schemaList.Count];
                schemaList.CopyTo(referencedSchemasArray, 0);

                IECSchema[] referencedSchemasFlattened = ClassBackReferenceMap.BuildFlatSchemaList(referencedSchemasArray);

                _classBackReferenceMap = new ClassBackReferenceMap(referencedSchemasFlattened);
            }
        }

        /// <summary>
        /// Tests full-name membership without regard to case. A null list gives false.
        /// </summary>
        private bool hasSchema(ArrayList schemaList, IECSchema schema)
        {
            bool hasSchema = false;
            if (schemaList == null) return hasSchema;
            foreach (IECSchema schemaEntry in schemaList)
            {
                if (IsEquals (schema.FullName, schemaEntry.FullName))
                {
                    hasSchema = true;
                    break;
                }
            }
            return hasSchema;
        }

        /// <summary>
        /// Pairs one primary Entry with its supplemental Entries. These Entry objects are shared
        /// with the dictionary and sometimes with the normal list. The primary is fixed, while the
        /// supplemental array is swapped whole by UpdateCVSchema and AddSupplementalsToSchema.
        /// </summary>
        [DebuggerDisplay ("Schema={PrimarySchemaEntry.SchemaFullName}, Namespace={PrimarySchemaEntry.ECSchema.NamespacePrefix}, #Supplementals:{SupplementalSchemasEntries.Length}, IsNew:{PrimarySchemaEntry.IsNew}, IsModified:{PrimarySchemaEntry.IsModified}")]
        public class CVEntry
        {
            private Entry m_primarySchemaEntry;
            private Entry [] m_supplementalSchemaEntries;

            /// <summary>
            /// Keeps the given array reference as is.
            /// </summary>
            public CVEntry (Entry primarySchemaEntry, Entry [] supplementalSchemasEntries)
            {
                m_primarySchemaEntry = primarySchemaEntry;
                m_supplementalSchemaEntries = supplementalSchemasEntries;
            }

            public Entry PrimarySchemaEntry { get { return m_primarySchemaEntry; } }
            
            public Entry [] SupplementalSchemasEntries 
            { 
                get { return m_supplementalSchemaEntries; }
                set { m_supplementalSchemaEntries = value; }
            }
        }

        /// <summary>
        /// Holds one schema with its file name and its modified and new flags. The same instance
        /// can be referenced from the normal list, a supplemented entry and the dictionary.
        /// </summary>
        [DebuggerDisplay ("Schema={SchemaFullName}, Namespace={ECSchema.NamespacePrefix, IsNew:{IsNew}, IsModified:{IsModified}, IsSupplemented:{ECSchema.IsSupplemented}")]
        public class Entry
        {
            IECSchema  moSchema;
            /// <summary>
            /// The "" initializer is overwritten by the constructor, which stores null on the paths
            /// that chain without a file name.
            /// </summary>
            string     msSchemaFile = "";
            bool       mbModified = false;

            private bool _isNew;

            /// <summary>
            /// A new Entry also starts modified, so a freshly created schema counts as an unsaved
            /// change. Other entries start unmodified.
            /// </summary>
            public Entry( IECSchema oSchema, bool isNew ) : this(oSchema)    
            {
                _isNew = isNew;

                if (isNew)
                {
                    mbModified = true;
                }
            }

            /// <summary>
            /// Chains with a null file name.
            /// </summary>
            public Entry( IECSchema oSchema) : this( oSchema, null)
            {
            }

            /// <summary>
            /// Every other constructor ends here. A null schema throws before any field is set.
            /// </summary>
            public Entry(IECSchema oSchema, string strSchemaFile)
            {
                if (oSchema == null)
                   throw new ArgumentNullException("oSchema");

                moSchema = oSchema;
                msSchemaFile = strSchemaFile;
            }

            public IECSchema   ECSchema
            {
                 get {return moSchema;}
            }

            public bool IsModified
            {
                get {return mbModified;}
                set {mbModified = value;}
            }
            public bool IsNew
            {
                get { return _isNew; }
                set { _isNew = value; }
            }             
            
            /// <summary>
            /// Reads the schema's current FullName. After a rename this differs from the dictionary
            /// key until UpdateSchemaNameInWholeList re-keys it.
            /// </summary>
            public string SchemaFullName
            {
                get { return moSchema.FullName; }
            }

            public string SchemaFileName
            {
                get 
                {return msSchemaFile;}
                set 
                {msSchemaFile = value;}
            }
        }
    }
}
