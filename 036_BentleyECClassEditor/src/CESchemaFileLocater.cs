using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

using Bentley.Exceptions;

using Bentley.ECObjects;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.XML;

using Bentley.Collections;
using Bentley.ECObjects.ECObjectsException;

using Bentley.ECSystem.Extensibility;
using Bentley.ECSystem.Session;
using Bentley.ECObjects.Standards;
namespace Bentley.EC.ClassEditor
	{
	/// <summary>
	/// The CESchemaFileLocater class implements the IECSchemaLocater interface such that
	/// it finds schemas based on .ecschema.xml files in a given directory (and recursively
	/// below).
	/// </summary>
	[ECExtension ()]
	public class CESchemaFileLocater : IECSchemaLocaterEx
	    {
        /// <summary>
		/// The globally unique identifier for the schema file locater.
		/// </summary>
		public const string ID = "{819795AF-BCAC-460b-A520-D6FC177C7B79}";

		/// <summary>
		/// The name of the process environment variable that contains the set
		/// of directories to find schemas in.
		/// </summary>
		public const string ECSCHEMA_PATH = "ECSCHEMA_PATH";

		/// <summary>
		/// The extension used for .ecschema.xml files.
		/// </summary>
		protected const string ECSCHEMAFILE_EXT = "ecschema.xml";

		private Dictionary <string, IECSchema> m_latestCompatibleCache;
		private Dictionary <string, IECSchema> m_latestCache;
		private Dictionary <string, IECSchema> m_overallCache;
		private SchemaLocaterInfo		_info;
		private bool					_legacyCardinalityDetected;
		private bool					_nullOrWrongNamespacePrefixFound;
		/// <summary>
		/// The <i>session</i> property permits access to a specified ECSession. It
		/// is only set by the cinder framework when extensions are loaded. Must be null
		/// if not accessing the file locator in that manner.
		/// </summary>
		public ECSession Session;
		
		private ECClassEditorSchemaFactory _schemaFactory;
		
		/// <summary>
		/// Constructor for the file locater, sets the parameter to the m_schemaFactory member
		/// </summary>
		/// <param name="schemaFactory">The Schema factory used by the current instance</param>
		public CESchemaFileLocater (ECClassEditorSchemaFactory schemaFactory)
			{
			_schemaFactory = schemaFactory;
			}

		/// <summary>
		/// Get whether the file locater has been established (i.e whether or not the ECSCHEMA_PATH has been defaulted)
		/// </summary>
		public bool IsSchemaPathDefined
			{
			// The current directory is always added, so a count of at least 1 seems certain. Any
			// existing reference path or current directory therefore counts as defined.
			get { return 0 < GetDirectories (null).Length; }
			}

		/// <summary>
		/// Gets the schema factory used by this locater.
		/// </summary>
		protected virtual IECSchemaFactory	SchemaFactory
			{
			get {return _schemaFactory;}
			}
		/// <summary>
		/// Extension point implementation. Used to initialize the extension. Also provides 
		/// access to extended information about the extension for the extension manager.
		/// </summary>
		public virtual SchemaLocaterInfo Info
			{
			get
				{
				if (null == _info)
					{
					_info = new SchemaLocaterInfo (ID, Strings.SchemaFileLocater, Strings.SchemaFileLocater, SchemaFactory, true);
					}

				return _info;
				}
			}

		/// <summary>
		/// Locates a schema by its name and version number.
		/// </summary>
		/// <param name="schemaName">The name of the schema</param>
		/// <param name="versionMajor">The major part of the schema version number</param>
		/// <param name="versionMinor">The minor part of the schema version number</param>
		/// <param name="matchType">One of the <i>SchemaMatchType</i> enumeration values that indicates how compatible schema versions are accepted</param>
		/// <param name="parentSchema">If not null, the key specifies the parent schemas with which to try first</param>
		/// <param name="context"></param>
		/// <returns></returns>
		public IECSchema LocateSchema (string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType, IECSchema parentSchema, object context)
			{
			ECClassEditorWorkspace workspace    = null;
			string                 location     = null;
			
			// If a session is specified, use the workspace key to access
			// the workspace within the session. Otherwise, get the workspace
			// from the locater's own session
			Dictionary <string, object>		sessionDictionary    = context as Dictionary <string, object>;

			// The context can be a plain location string or a dictionary with "session" and/or
			// "location" keys. Any other type leaves both the workspace and the location null.
			location = context as string;
			if (null != context && null != sessionDictionary)
				{
				if (sessionDictionary.ContainsKey ("session"))
					workspace = (ECClassEditorWorkspace)(((ECSession)sessionDictionary["session"])["ECClassEditorWorkspaceKey"]);
				
				if (sessionDictionary.ContainsKey ("location"))
					{
					location = (string)sessionDictionary["location"];
					}
				}
			else if ((null != Session) && Session.Contains ("ECClassEditorWorkspaceKey"))
				{
				workspace = (ECClassEditorWorkspace)Session["ECClassEditorWorkspaceKey"];
				}

			// Each match type has its own cache, keyed by the file name template. The Exact cache
			// is OverallCache, which is also keyed by schema full name, so an Exact entry and a
			// full-name entry share one dictionary.
			Dictionary <string, IECSchema> cache = GetCacheFromMatchType(matchType);
			IECSchema schema = null;
			string fileNameTemplate = GetFileNameTemplate (schemaName, versionMajor, versionMinor, matchType);

			// First look in the workspace (if one was specified)
			if (null != workspace)
				{
				// The workspace is searched by exact full name only, even when matchType asks for
				// Latest or LatestCompatible.
				schema = workspace.GetSchemaFromWholeList (ECSchemaManager.FormatFullSchemaName (schemaName, versionMajor, versionMinor));
				if (null != schema)
					return schema;
				}

			// First look in the cache
			string location2;
			if (cache.TryGetValue (fileNameTemplate, out schema))
				{
				if (null != schema)
					{
					// also check whether the cached schema matches the required (location) indication
					NamedValueAccessor<SchemaFileLocationAccessor, string>.TryGetFrom(schema, out location2);
					// A cached schema is reused only when the requested location and the stored
					// location are equal, ignoring case. If either location is empty, the cached
					// schema is accepted without checking where it came from.
					if (!String.IsNullOrEmpty(location2) && !String.IsNullOrEmpty(location))
						{
						if (location2.ToUpper(CultureInfo.InvariantCulture) == location.ToUpper (CultureInfo.InvariantCulture))
							{
							return schema;
							}
						}
					else
						{
						return schema;
						}
					}
				}

			// Search for a matching file
			string[] fileNames = GetFiles (fileNameTemplate, null, location);
			if (fileNames != null && fileNames.Length > 0)
				{
				// Need to sort the schema files in descending order so that we
				// fetch the latest version with the best match
				if (null == _schemaFactory.m_underConstructionCache)
					_schemaFactory.m_underConstructionCache = new System.Collections.Hashtable();

				// An Exact-version schema that is still being built by this factory is returned as
				// is. This stops a schema that references itself, directly or through a cycle,
				// from being loaded again.
				string tmpFileNameTemplate = GetFileNameTemplate(schemaName, versionMajor, versionMinor, SchemaMatchType.Exact);
				if (null != (schema = (IECSchema)_schemaFactory.m_underConstructionCache[tmpFileNameTemplate]))
					return schema;

				SortFiles(fileNames, matchType);
				foreach (string fileName in fileNames)
					{
					ECSchemaXmlStreamReader schemaReader = null;
					try
						{
						// Parse the file name into its various parts
						string path2;
						string schemaFullName2;
						ParseSchemaFileName(fileName, out path2, out schemaFullName2);

						// Before parsing the file, look it up in the cache to see if it has
						// been parsed before
						IECSchema cachedSchema = null;
						// OverallCache is keyed by full name, so a file already parsed under any
						// match type is not read a second time.
						if (OverallCache.TryGetValue (schemaFullName2, out cachedSchema))
							{
							if (null != cachedSchema)
								{
								string location3;
								NamedValueAccessor<SchemaFileLocationAccessor, string>.TryGetFrom(cachedSchema, out location3);
								if (!String.IsNullOrEmpty(location3) && !String.IsNullOrEmpty(location))
									{
									if (location3.ToUpper(CultureInfo.InvariantCulture) == location.ToUpper(CultureInfo.InvariantCulture))
										{
										schema = cachedSchema;
										}
									}
								else
									{
									schema = cachedSchema;
									}
								}
							}

						// The schema variable is still null here unless an earlier cache step set
						// it, which makes a cache hit skip the parse.
						if (null == schema)
							{
							FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
							schemaReader = new ECSchemaXmlStreamReader (stream, _schemaFactory);
							schemaReader.DelegateCardinalityFormatDetected += new DelegateCardinalityFormatDetected(schemaReader_OnLegacyCardinalityFound);
							schema = schemaReader.Deserialize();
							NamedValueAccessor<SchemaFileLocationAccessor, string>.SetIn(schema, path2);
							if (null != schema && !ECObjects.Schema.ECNameValidation.IsValid (schema.NamespacePrefix))
								_nullOrWrongNamespacePrefixFound = true;
							}
						// use this schema
						break;
						}
					catch
						{
						// Any failure throws away the whole under-construction cache before the
						// exception is rethrown. A later lookup then starts clean, with no
						// half-built schemas left in it.
						_schemaFactory.m_underConstructionCache = null;
						throw;
						}
					finally
						{
						if (null != schemaReader)
							schemaReader.Close();
						}
					}

				// Add this schema to the file locater's cache
				if (schema != null)
					{
					cache[fileNameTemplate] = schema;
					OverallCache[schema.FullName] = schema;

					// The under-construction cache is cleared only after a successful load. If no
					// schema was produced, it is kept.
					if (null != _schemaFactory.m_underConstructionCache)
						{
						_schemaFactory.m_underConstructionCache.Clear();
						_schemaFactory.m_underConstructionCache = null;
						}
					}
				}

			// Returns null when no file matches and nothing is found in the workspace or the
			// caches.
			return schema;
			}
		
		/// <summary>
		/// Determines if the legacy cardinality format was detected
		/// </summary>
		public bool LegacyCardinalityDetected
			{
			get {return _legacyCardinalityDetected;}
			set {_legacyCardinalityDetected = value;}
			}
		/// <summary>
		/// Determines if the null of wrong namespace prefix was found
		/// </summary>
		public bool NullNamespacePrefixFound
			{
			get {return _nullOrWrongNamespacePrefixFound;}
			set {_nullOrWrongNamespacePrefixFound = value;}
			}
		/// <summary>
		/// Simply sets _legacyCardinalityDetected to true if called
		/// </summary>
		private void schemaReader_OnLegacyCardinalityFound ()
			{
			_legacyCardinalityDetected = true;
			}
		
		/// <summary>
		/// Returns an array of objects containing information on all schemas that the file locater
		/// can potentially find, including the name of the schema and the schema ID that locates
		/// the schema. May not return information on ALL schemas because some may not be enumerable.
		/// </summary>
		/// <param name="context">Extension-defined</param>
		/// <returns>An array of SchemaInfo objects that represent the schemas that the locater can find.</returns>
		public ECSchemaInfo[] GetSchemaInfos (object context)
			{
			// Return all top-level schemas that the file locater can find
			ArrayList schemaInfos = new ArrayList();
			string[] fileNames = GetFiles (GetFileNameTemplate(), null, null);
			foreach (string fileName in fileNames)
				{
				string path;
				string schemaName;
				if (ParseSchemaFileName (fileName, out path, out schemaName))
					{
					ECSchemaInfo schemaInfo = new ECSchemaInfo (schemaName, ID, path);
					schemaInfos.Add (schemaInfo);
					}
				}
			return (ECSchemaInfo[])schemaInfos.ToArray(typeof(ECSchemaInfo));
			}

		/// <summary>
		/// Saves the specified ECSchema to a location by writing it into a file on disk.
		/// This function will find the first location with a given schema in its search order and over-write it.
		/// </summary>
		/// <param name="schema">The IECSchema to save</param>
		/// <param name="context">If non-null, the schema is saved in the specified directory, if it exists. If null, the first existing file for the schema is over-written.</param>
		/// <returns>true if the schema was saved to disk</returns>
		public bool SaveSchema (IECSchema schema, object context)
			{
			if (null == schema)
				throw new ArgumentNullException ("schema");

			// Search for an existing file to write over
			string fileNameTemplate = GetFileNameTemplate (schema.Name, schema.VersionMajor, schema.VersionMinor, SchemaMatchType.Exact);
			string[] fileNames = GetFiles (fileNameTemplate, null, context);

			// When no existing directory or existing file is found, path stays null and the
			// method returns false.
			string path = null;
			if (null != context)
				{
				string directory = context.ToString();
				if (System.IO.Directory.Exists (directory))
					path = FormatSchemaFileName (directory, schema.FullName);
				}
			else if (null != fileNames && 0 < fileNames.Length)
				{
				// Exact sorting leaves the order unchanged, so the first file in directory search
				// order is overwritten. The current directory comes first in that order.
				SortFiles (fileNames, SchemaMatchType.Exact);
				path = fileNames[0];
				}

			if (null == path)
				return false;

			FileStream stream = null;
			ECSchemaXmlStreamWriter writer = null;
			try
				{
				// This must run before serialization, so that the writer sees the
				// backward-compatible reference map in the schema's extended data.
				UpdateSchemaReferenceAccessor (schema);
				// FileMode.Create truncates any existing file at this path.
				stream = new FileStream (path, FileMode.Create);
				Encoding encoding = ECSchema.GetPreferredEncoding (schema);
				writer = new ECSchemaXmlStreamWriter (stream, encoding);
				writer.Serialize (schema);
				}
			finally
				{
				// The writer is closed before the stream so it can flush its content into a stream
				// that is still open.
				if (null != writer)
					writer.Close();
				if (null != stream)
					stream.Close();
				}
			return true;
			}

		/// <summary>
		/// Determines whether custom attribute classes found within the <paramref name="customAttributesClasses"/> dictionary or referenced in the
		/// custom attribute properties dictionary <paramref name="customAttributeProperties"/> are referenced in the specified ECCustomAttributeContainer.
		/// </summary>
		/// <param name="customAttributesClasses"></param>
		/// <param name="customAttributeProperties"></param>
		/// <param name="container"></param>
		/// <returns></returns>
		private static bool IsCustomAttributeClassesReferencedInContainer (Dictionary <string, IECClass> customAttributesClasses, Dictionary <string, IECProperty> customAttributeProperties, IECCustomAttributeContainer container)
			{
			if (null == container)
				return false;
			
			if (null == customAttributesClasses)
				return false;
			
			IECInstance[] customAttributes = container.GetPrimaryCustomAttributes();
			if (null == customAttributes)
				return false;

			foreach (IECInstance customAttribute in customAttributes)
				{
				// A class match counts only when both the name and the definition are equal. A
				// same-named class from another schema does not count.
				if (customAttributesClasses.ContainsKey (customAttribute.ClassDefinition.Name))
					{
					IECClass ecClass = customAttributesClasses[customAttribute.ClassDefinition.Name];
					if (ECClassHelper.AreEqual (ecClass, customAttribute.ClassDefinition))
						return true;
					}

				IECProperty property = null;
				if (customAttributeProperties != null && customAttributeProperties.TryGetValue (customAttribute.ClassDefinition.Name, out property))
					{
					if (ECClassHelper.AreEqual (property.ClassDefinition, customAttribute.ClassDefinition))
						{
						// A property-based match counts only when the custom attribute actually
						// has a non-null value for that property.
						if (null != customAttribute.GetPropertyValue (property.Name))
							return true;
						}
					}
				}
			return false;
			}

		/// <summary>
		/// Get the old schema reference that the caller should have
		/// Bentley_Standard_CustomAttributes 1.2 or 
		/// Bentley_Standard_CustomAttributes 1.1 or
		/// Bentley_Standard_CustomAttributes 1.0 is returned in the string
		/// The highest version that the caller needs is returned
		/// Also returns a reference to the referenced schema
		/// </summary>
		/// <param name="schema"></param>
		/// <param name="SchemaFileName"></param>
		/// <returns></returns>
		private static IECSchema GetBSCASchemaReferenceString (IECSchema schema, out string SchemaFileName)
			{
			// For legacy reference we need to reference the custom attribute schema with an old version
			// but also for newer tools we need to reference Bentley_Standard_CustomAttributes 1.2
			// This process is started by getting the oldest reference from the BSCA schema

			SchemaFileName = "Bentley_Standard_CustomAttributes.01.00";

            IECSchema CASchema = ECObjects.ECObjects.LocateSchema ("Bentley_Standard_CustomAttributes",
				1, 
				2, 
				SchemaMatchType.Latest,
				null,
                null);

			if (null == CASchema)
				{
				return null;
				}

			Dictionary <string, IECClass> version01OneCAClasses = new Dictionary< string, IECClass>();
			string SchemaFileVersion101 = "Bentley_Standard_CustomAttributes.01.01";

			version01OneCAClasses.Add ("GlobalIdSpecification", CASchema["GlobalIdSpecification"]);
			version01OneCAClasses.Add ("SupportsOrderedRelationships", CASchema["SupportsOrderedRelationships"]);
			version01OneCAClasses.Add ("DictionaryCustomAttributes", CASchema["DictionaryCustomAttributes"]);
			version01OneCAClasses.Add ("ISO15926MetaData", CASchema["ISO15926MetaData"]);

			Dictionary <string, IECClass> version01TwoCAClasses = new Dictionary< string, IECClass>();
			string SchemaFileVersion102 = "Bentley_Standard_CustomAttributes.01.02";

			version01TwoCAClasses.Add ("TabDisplaySpecification", CASchema["TabDisplaySpecification"]);
			version01TwoCAClasses.Add ("CEContentPaneCustomization", CASchema["CEContentPaneCustomization"]);

			Dictionary <string, IECProperty> version01TwoCAProperties = new Dictionary< string, IECProperty>();
			// For this class, only the UseLastValidValueOnFailure property marks a 1.2 dependency.
			// The class on its own does not.
			version01TwoCAProperties.Add ("CalculatedECPropertySpecification", CASchema["CalculatedECPropertySpecification"]["UseLastValidValueOnFailure"]);

			bool version101CustomAttributesReferenced = false;
			bool version102CustomAttributesReferenced = false;

			// A 1.2 use is checked first because it wins over any 1.1 use. After a 1.2 hit no
			// further containers are scanned.
			if (IsCustomAttributeClassesReferencedInContainer (version01TwoCAClasses, version01TwoCAProperties, schema))
				version102CustomAttributesReferenced = true;
			else if (IsCustomAttributeClassesReferencedInContainer (version01OneCAClasses, null, schema))
				version101CustomAttributesReferenced = true;

			foreach (IECClass ecClass in schema)
				{
				if (version102CustomAttributesReferenced)
					break;

				if (IsCustomAttributeClassesReferencedInContainer (version01TwoCAClasses, version01TwoCAProperties, ecClass))
					{
					version102CustomAttributesReferenced = true;
					// This break only leaves the class loop. The breaks in the property and
					// relationship sections only leave their own loop, so the check at the top of
					// the next class is what stops the scan.
					break;
					}

				if (IsCustomAttributeClassesReferencedInContainer (version01OneCAClasses, null, ecClass))
					version101CustomAttributesReferenced = true;

				foreach (IECProperty ecProperty in ecClass)
					{
					if (IsCustomAttributeClassesReferencedInContainer (version01TwoCAClasses, version01TwoCAProperties, ecProperty))
						{
						version102CustomAttributesReferenced = true;
						break;
						}

					if (IsCustomAttributeClassesReferencedInContainer (version01OneCAClasses, null, ecProperty))
						version101CustomAttributesReferenced = true;
					}

				IECRelationshipClass relClass = ecClass as IECRelationshipClass;
				if (relClass != null)
					{
					if (IsCustomAttributeClassesReferencedInContainer (version01TwoCAClasses, version01TwoCAProperties, relClass.Source))
						{
						version102CustomAttributesReferenced = true;
						break;
						}

					if (IsCustomAttributeClassesReferencedInContainer (version01OneCAClasses, null, relClass.Source))
						version101CustomAttributesReferenced = true;

					if (IsCustomAttributeClassesReferencedInContainer (version01TwoCAClasses, version01TwoCAProperties, relClass.Target))
						{
						version102CustomAttributesReferenced = true;
						break;
						}

					if (IsCustomAttributeClassesReferencedInContainer (version01OneCAClasses, null, relClass.Target))
						version101CustomAttributesReferenced = true;
					}
				}

			// The highest required version is chosen: 1.2 over 1.1 over 1.0.
			if (version102CustomAttributesReferenced)
				SchemaFileName = SchemaFileVersion102;
			else if (version101CustomAttributesReferenced)
				SchemaFileName = SchemaFileVersion101;

			return CASchema;
			}

		/// <summary>
		/// This function is a step in the backwards compatibility process. Older readers need a special version
		/// of Bentley_Standard_CustomAttributes to be referenced instead of simply saving out the reference with
		/// a two digit minor 
		/// </summary>
		/// <param name="schema"></param>
		private static void UpdateSchemaReferenceAccessor(IECSchema schema)
			{
			Dictionary <IECSchema, string> BackwardsCompatibleSchemaReferences = null;
			List <IECSchema> reallyOldSchemas = new List <IECSchema>();

			// Check existing reference accessor - retrieve the references and drop those
			// that do not point to standard schemas
			if (((IReadAndRemoveNamedValues<object>)schema.ExtendedData).TryGetValueAs<Dictionary<IECSchema, string>> (SchemaReferenceOriginalVersionMapAccessorString, out BackwardsCompatibleSchemaReferences))
				{
				foreach (IECSchema referencedSchema in BackwardsCompatibleSchemaReferences.Keys)
					{
					// Only references to standard schemas are kept in the existing map. All other
					// entries are removed from the map in place.
					if (!StandardSchemas.IsStandardSchema (referencedSchema.Name))
						{
						reallyOldSchemas.Add (referencedSchema);
						}
					}

				// Removal happens in a second loop, because the dictionary cannot change while its
				// keys are being enumerated.
				foreach (IECSchema schemaToRemove in reallyOldSchemas)
					BackwardsCompatibleSchemaReferences.Remove (schemaToRemove);
				}

			// Add in backwards compatibilty for CAs
			// now get the the must needed reference 
			string SchemaFileName;
			IECSchema BSCASchemaToReference = GetBSCASchemaReferenceString (schema, out SchemaFileName);

			if (null != BSCASchemaToReference)
				{
				if (null != BackwardsCompatibleSchemaReferences)
					{
					// Any older entry is replaced, so that the map holds only the version computed
					// for this save.
					if (BackwardsCompatibleSchemaReferences.ContainsKey (BSCASchemaToReference))
						BackwardsCompatibleSchemaReferences.Remove (BSCASchemaToReference);

					BackwardsCompatibleSchemaReferences.Add (BSCASchemaToReference, SchemaFileName);
					}
				else
					{
					BackwardsCompatibleSchemaReferences = new Dictionary <IECSchema, string>();
					BackwardsCompatibleSchemaReferences.Add (BSCASchemaToReference, SchemaFileName);
					( (IAddAndSetNamedValues<object>)schema.ExtendedDataValueSetter).Add (new KeyValuePair<string,object>(SchemaReferenceOriginalVersionMapAccessorString, BackwardsCompatibleSchemaReferences));
					}
				}
			}

		/// <summary>
		/// This function can be used by the ECObject context to remove a schema 
		/// or set of schemas from the caches of the file schema locator
		/// </summary>
		/// <param name="schemaFullNamesToRemove"></param>
		/// <param name="workspace"></param>
		/// <param name="removeReferencedSchemas"></param>
		public void RemoveSchemasFromCache (IEnumerable <string> schemaFullNamesToRemove, ECClassEditorWorkspace workspace, bool removeReferencedSchemas)
			{
			if (null == schemaFullNamesToRemove)
				throw ThrowingPolicy.Apply (new ArgumentNullException("schemaFullNamesToRemove"));

			List <IECSchema> cacheSchemasToRemove = new List<IECSchema>();
			List <IECSchema> schemasToRemove	  = new List<IECSchema>();
			
			// build a list of schemas to remove (and delay touching the cache so as to not break iteration over the overall cache code)
			foreach (string schemaFullName in schemaFullNamesToRemove)
				{
				IECSchema localSchema = null;
				// Every requested name must be in OverallCache under its Exact template. Otherwise
				// SchemaNotFound is raised before any cache is touched.
				if (!OverallCache.TryGetValue (GetFileNameTemplate(schemaFullName, SchemaMatchType.Exact), out localSchema))
					{
					throw ThrowingPolicy.Apply (new SchemaNotFound(schemaFullName, "CESchemaFileLocater.OverallCache"));
					}
				cacheSchemasToRemove.Add ((IECSchema)localSchema);

				CreateListOfReferencedSchemas (localSchema, ref schemasToRemove, removeReferencedSchemas);
				}

			// a list of schemas to keep
			List <IECSchema> referencedSchemasToKeep = new List<IECSchema>();

			// now see if the schemas to remove are referenced by any open schemas
			foreach (IECSchema schema in workspace.AllSchemas)
				{
				if ((null != schema)
					&& (!StandardSchemas.IsStandardSchema(schema.Name))
					&& (!cacheSchemasToRemove.Contains (schema))		// we don't wish to check the schemas that have been requested for removal
					&& (!referencedSchemasToKeep.Contains (schema)))		// we don't need to check the schemas that were referenced by a prior schema
					{
					CreateListOfReferencedSchemas (schema, ref referencedSchemasToKeep, true);
					}
				}

			foreach (IECSchema cacheSchema in schemasToRemove)
				{
				// Schemas still referenced by open schemas are skipped, even when they were named
				// explicitly for removal.
				if (!referencedSchemasToKeep.Contains(cacheSchema))
					RemoveSchemaFromCache (cacheSchema);
				}
			}
        /// <summary>
        /// Creates a list of referenced schemas for a schema
        /// Does not iterate over standard schemas nor the meta schema
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="listOfSchemas"></param>
        /// <param name="includeReferencedSchemas"></param>
        private void CreateListOfReferencedSchemas (IECSchema schema, ref List <IECSchema> listOfSchemas, bool includeReferencedSchemas)
			{
			// The Contains check stops recursion on cyclic references and prevents duplicates in
			// the list.
			if (listOfSchemas.Contains (schema))
                return;
			else
				{
				listOfSchemas.Add (schema);
				if (includeReferencedSchemas)
					{
					foreach (IECSchema refSchema in schema.GetReferencedSchemas())
						{
						// Standard schemas and MetaSchema are never added through references. A
						// schema passed in directly is still added.
						if ((null != refSchema) && (!StandardSchemas.IsStandardSchema (refSchema.Name)) && (!listOfSchemas.Contains (refSchema)) && (!"MetaSchema".Equals (refSchema.Name)))
                            CreateListOfReferencedSchemas (refSchema, ref listOfSchemas, includeReferencedSchemas);
						}
					}
				}
			}

		/// <summary>
		/// Removes the specified schema from the caches of the file schema locator
		/// </summary>
		/// <param name="schema"></param>
		public void RemoveSchemaFromCache (IECSchema schema)
			{
			if (null != OverallCache)
				{
                // Each cache is keyed by its own template form, so each removal must rebuild the
                // matching template for that cache.
                OverallCache.Remove(GetFileNameTemplate(schema.Name, schema.VersionMajor, schema.VersionMinor, SchemaMatchType.Exact));
                OverallCache.Remove(schema.FullName);
                }
			if (null != m_latestCompatibleCache)
				{
				m_latestCompatibleCache.Remove (GetFileNameTemplate(schema.Name, schema.VersionMajor, schema.VersionMinor, SchemaMatchType.LatestCompatible));
                }
			if (null != m_latestCache)
				{
				m_latestCache.Remove (GetFileNameTemplate(schema.Name, schema.VersionMajor, schema.VersionMinor, SchemaMatchType.Latest));
                }
			}

		/// <summary>
		/// Clear out all caches.
		/// </summary>
		public void ClearCaches()
			{
			if (null != OverallCache)
				OverallCache.Clear();
			if (null != m_latestCompatibleCache)
				m_latestCompatibleCache.Clear();
			if (null != m_latestCache)
				m_latestCache.Clear();
			}

		/// <summary>
		/// Gets the ".ecschema.xml" file name template.
		/// </summary>
		protected string GetFileNameTemplate ()
			{
			// First gather all .ecschema.xml files in the given directory
			return string.Format (CultureInfo.InvariantCulture, "*.{0}", ECSCHEMAFILE_EXT);
			}

		/// <summary>
		/// Parses a schema file name as found in a directory
		/// </summary>
		/// <param name="fileName">File name with or without a directory path</param>
		/// <param name="path">Returns an absolute path to the directory containing the file name parameter</param>
		/// <param name="schemaFullName">Returns the schema name including version numbers</param>
		/// <returns>True iff the file name contains a schema name with version</returns>
		protected bool ParseSchemaFileName (string fileName, out string path, out string schemaFullName)
			{
			path = schemaFullName = "";
			if (String.IsNullOrEmpty (fileName))
				return false;

			// Ignore file names that do not contain the .ecschema.xml extension
			if (-1 == fileName.IndexOf (ECSCHEMAFILE_EXT, StringComparison.OrdinalIgnoreCase))
				return false;

			bool success;
			try
				{
				FileInfo info = new FileInfo (fileName);
				path = info.DirectoryName;
				// Removes the dot and the extension. For example, "Foo.01.02.ecschema.xml" gives
				// "Foo.01.02".
				schemaFullName = info.Name.Substring (0, info.Name.Length - (ECSCHEMAFILE_EXT.Length + 1));
				string schemaName;
				int versionMajor;
				int versionMinor;
				success =  ECSchemaManager.ParseFullSchemaName(out schemaName, out versionMajor, out versionMinor, schemaFullName);
				}
			catch
				{
				success = false;
				}

			return success;
			}

		/// <summary>
		/// Formats a schema file name from a directory path and a schema full name
		/// (including version numbers). Inverse of ParseSchemaFileName.
		/// </summary>
		/// <param name="path">Directory path</param>
		/// <param name="schemaFullName">Schema name including version numbers</param>
		/// <returns>File name</returns>
		protected string FormatSchemaFileName (string path, string schemaFullName)
			{
			return Path.Combine (path, schemaFullName + '.' + ECSCHEMAFILE_EXT);
			}

		/// <summary>
		/// Sorts file names in order of decreasing version in lexicographical order. This
		/// means that the schema name must be the same in each file name, otherwise the results
		/// will not be ordered by version number.
		/// </summary>
		/// <param name="fileNames">Array of schema file names</param>
		/// <param name="matchType">How the matching schema versions are accepted</param>
		protected void SortFiles (string[] fileNames, SchemaMatchType matchType)
			{
			// Exact templates match at most one name per directory, so the list is left in
			// directory search order. For Latest and LatestCompatible the newest version comes
			// first, because LocateSchema uses the first file that loads.
			if (matchType != SchemaMatchType.Exact)
				Array.Sort (fileNames, (IComparer)new SchemaVersionComparer());
			}

		/// <summary>
		/// Gets the file cache that is used by the specified match type
		/// </summary>
		/// <param name="matchType"></param>
		/// <returns></returns>
		protected Dictionary <string, IECSchema> GetCacheFromMatchType (SchemaMatchType matchType)
			{
			if (matchType == SchemaMatchType.Exact)
				return OverallCache;
			else if (matchType == SchemaMatchType.LatestCompatible)
				return m_latestCompatibleCache ?? (m_latestCompatibleCache = new Dictionary <string, IECSchema>());
			else
				return m_latestCache ?? (m_latestCache = new Dictionary <string, IECSchema>());
			}
        public Dictionary <string, IECSchema> OverallCache
            {
            get { return m_overallCache ?? (m_overallCache = new Dictionary <string, IECSchema>()); }
            }
        public Dictionary <string, IECSchema> LatestCompatibleCache
            {
            get { return m_latestCompatibleCache;}
            }
        public Dictionary <string, IECSchema> LatestCache
            {
            get { return m_latestCache;}
            }
		/// <summary>
		/// Gets the priority of this schema locater in terms of which extension wins in a contest for the
		/// same schema when multiple schema locators offer the schema. Extension-defined.
		/// </summary>
		/// <param name="context">Extension-defined</param>
		/// <returns></returns>
		public int GetPriority(object context)
			{
			return 0;
			}

		/// <summary>
		/// Gets the file name template based on schema name and version. If the match type is 'SchemaMatchType.Latest' the minor version number in schemaFullName
		/// is ignored. If the match type is SchemaMatchType.LatestCompatible then only the major version number in schemaFullName is used to match the latest schema.
		/// </summary>
		/// <param name="schemaName"></param>
		/// <param name="versionMajor"></param>
		/// <param name="versionMinor"></param>
		/// <param name="matchType"></param>
		/// <returns></returns>
		protected string GetFileNameTemplate (string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType)
			{
			string fileNameTemplate = null;

			if (matchType == SchemaMatchType.Exact)
				{
				fileNameTemplate = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", ECSchemaManager.FormatFullSchemaName(schemaName, versionMajor, versionMinor), ECSCHEMAFILE_EXT);
				}
			else if (SchemaMatchType.LatestCompatible == matchType)
				{
				// Must find LatestCompatible by version and read compatibility
				fileNameTemplate = string.Format (CultureInfo.InvariantCulture, "{0}.{1:00}.*.{2}", schemaName, versionMajor, ECSCHEMAFILE_EXT);
				}
			else if (SchemaMatchType.Latest == matchType)
				{
				// Both version parts are wildcards, so every version of the schema name is
				// matched. The sort then puts the highest version first.
				fileNameTemplate = string.Format(CultureInfo.InvariantCulture, "{0}.*.*.{1}", schemaName, ECSCHEMAFILE_EXT);
				}
			
			return fileNameTemplate;
			}

		/// <summary>
		/// Gets the file name template based on schema name and version (syntax-dependent). Derived classes can use any scheme
		/// they want for file locations and file naming conventions. Our file locator uses directories containing schema files
		/// in the format [schema name].[version number 1].[version number 2].ecschema.xml, for example CLIP.01.00.ecschema.xml
		/// </summary>
		/// <param name="schemaFullName"></param>
		/// <param name="matchType"></param>
		/// <returns></returns>
		public string GetFileNameTemplate (string schemaFullName, SchemaMatchType matchType)
			{
			string schemaName;
			int versionMajor;
			int versionMinor;
			ECObjects.ECObjects.ParseFullSchemaName (out schemaName, out versionMajor, out versionMinor, schemaFullName);
			return GetFileNameTemplate (schemaName, versionMajor, versionMinor, matchType);
			}

		/// <summary>
		/// Gets the schema files contained in the directory list returned by GetDirectoryList.
		/// </summary>
		/// <param name="fileNameTemplate">The file name pattern to search for</param>
		/// <param name="parentSchema"></param>
		/// <param name="context">Extension-defined</param>
		/// <returns></returns>
		protected virtual string[] GetFiles (string fileNameTemplate, IECSchema parentSchema, object context)
			{
			// Get the directory list using the context parameter if it names an existing
			// directory, or the reference paths otherwise.
			// In both cases, prepend the current directory to the directory list.
			string[] directories = GetDirectories (context);
			// GetDirectories never returns null here, but a derived override may. In that case the
			// null is passed back to the caller.
			if (null == directories)
				return null;
			
			// Iterate over each directory in the list, appending all .ecschema.xml files to
			// an array. The heuristics for "finding a schema" are somewhat loose at this point:
			// we use the .ecschema.xml extension as an indicator that there is a valid schema file
			// contained in the directory.
			ArrayList schemaList = new ArrayList();
			foreach (string directory in directories)
				{
				// Do not attempt to get files if the directory doesn't exist
				if (System.IO.Directory.Exists (directory))
					{
					// Each file-name template is a wildcard or exact search pattern within a
					// single directory. Subdirectories are not searched.
					string[] schemaFiles = System.IO.Directory.GetFiles (directory, fileNameTemplate);
					if (null != schemaFiles && 0 < schemaFiles.Length)
						schemaList.AddRange (schemaFiles);
					}
				}

			// Finally return the list of .ecschema.xml file names found in the directories returned by GetDirectories
			return (string[])schemaList.ToArray(typeof(string));
			}

		/// <summary>
		/// Gets the directory list used to locate .ecschema.xml files.
		/// </summary>
		/// <param name="context">Extension-defined</param>
		/// <returns></returns>
		protected virtual string[] GetDirectories (object context)
			{
			string currentDirectory = Environment.CurrentDirectory;
			string directoryList = GetDirectoryList(context); 
			if (null != directoryList)
				{
				ArrayList directoryArrayList	= new ArrayList (directoryList.Split (';'));
				// The current directory always comes first, so a schema there wins over the
				// configured paths.
				directoryArrayList.Insert (0, currentDirectory);
				string[] directories = (string[])directoryArrayList.ToArray (typeof(string));

				return FilterDirectories (directories);
				}

			string[] dirs = { currentDirectory};
			// When no list is available, only the current directory is searched, and it is not
			// checked for existence here.
			return dirs;
			}

		/// <summary>
		/// Gets the directory list.
		/// </summary>
		/// <param name="context">Extension-defined. If non-null, must be separated by semi-colons (;)</param>
		/// <returns></returns>
		protected virtual string GetDirectoryList (object context)
			{
			if (null != context)
				{
				string path = context.ToString();
				// A context that is not an existing directory falls back to the configured
				// reference paths. It is never treated as a path list.
				if (System.IO.Directory.Exists (path))
					return path;
				}

			return ClassEditorReferencePaths.ReferencePaths;
			}

		/// <summary>
		/// Filters a set of directories for duplicates and nulls and removes non-existing directories.
		/// </summary>
		/// <param name="directories">Directories that user wants to look in for schema files (.ecschema.xml)</param>
		/// <returns></returns>
		private static string[] FilterDirectories (string[] directories)
			{
			ArrayList arrayList = new ArrayList();
			Hashtable hashTable = new Hashtable();
			foreach (string directory in directories)
				{
				// Duplicates are matched by exact string, including case. Paths that differ only
				// in case are both kept.
				if (!hashTable.Contains (directory) && !String.IsNullOrEmpty (directory))
					{
					try 
						{
						DirectoryInfo info = new DirectoryInfo (directory);
						// Missing directories are dropped, so the result can be empty.
						if (info.Exists)
							{
							hashTable[directory] = directory;
							arrayList.Add (directory);
							}
						}
					catch (ArgumentNullException) 
						{
						// treat null or empty directory paths as non-existing
						}
					catch (System.Security.SecurityException) 
						{
						// treat non-permitted directory paths as non-existing
						}
					catch (ArgumentException) 
						{
						// treat illegal directory path chars as non-existing
						}
					catch (PathTooLongException) 
						{
						// treat too long directory paths as non-existing
						}
					catch (NotSupportedException) 
						{
						// treat unsupported directory paths as non-existing
						}
					}
				}
			return (string[])arrayList.ToArray (typeof(string));
			}

		private static string SchemaReferenceOriginalVersionMapAccessorString = "Bentley.ECObjects.XML.SchemaReferenceOriginalVersionMapAccessor";
		}

	/// <summary>
	/// Class that participates in custom sorting of schema file names based on descending major and minor version number
	/// strings contained in the schema file names.
	/// </summary>
	class SchemaVersionComparer : IComparer
		{
		/// <summary>
		/// Compares two schema file names by parsing their file name extension to determine major and minor version
		/// numbers and comparing those
		/// </summary>
		/// <param name="obj1"></param>
		/// <param name="obj2"></param>
		/// <returns></returns>
		public int Compare (object obj1, object obj2)
			{
			string fileName1 = obj1 as string;
			string fileName2 = obj2 as string;
			// Null entries sort to the end of the list. Two nulls compare as equal.
			if (null == fileName1)
				{
				if (null == fileName2)
					return 0;

				return 1;
				}

			if (null == fileName2)
				return -1;

			int versionMajor2;
			int versionMinor2;
			int versionMajor1;
			int versionMinor1;
			VersionFromFilename (out versionMajor1, out versionMinor1, fileName1);
			VersionFromFilename (out versionMajor2, out versionMinor2, fileName2);

			// The result is inverted so that Array.Sort puts the highest version first. For
			// example, 1.03 comes before 1.02, which comes before 0.09.
			if (versionMajor1 != versionMajor2)
				{
				if (versionMajor2 > versionMajor1)
					return 1;
				
				return -1;
				}

			if (versionMinor1 != versionMinor2)
				{
				if (versionMinor2 > versionMinor1)
					return 1;
				
				return -1;
				}

			return 0;
			}

		/// <summary>
		/// Parses a file name to produce major and minor version numbers. This method ignores file names that
		/// do not contain a version extension in the format of "a.b.c.d.xml" where a, b, c, and
		/// d are any number of characters, b and c are integers and d is "ecschema" and must match exactly.
		/// </summary>
		/// <param name="versionMajor">Major version number</param>
		/// <param name="versionMinor">Minor version number</param>
		/// <param name="fileName">File name</param>
		void VersionFromFilename (out int versionMajor, out int versionMinor, string fileName)
			{
			versionMajor = 0;
			versionMinor = 0;

			// extract the version number part of the file name
			string[] parts = fileName.Split ('.');
			// Walks the dot-separated parts from the end: "xml", "ecschema", minor, major. For
			// "Foo.01.02.ecschema.xml" this gives major 1 and minor 2. Any name that does not fit
			// leaves both at 0, so it sorts after every versioned file.
			int partIndex = parts.Length - 1;

			// The schemma extension must be .xml
			if (!parts[partIndex--].Equals ("xml"))
				return;
			// The schema format must be ecschema
			if (!parts[partIndex--].Equals ("ecschema"))
				return;

			try
				{
				// a schema must have a minor version number or it is NOT parsable
				versionMinor = Int32.Parse (parts[partIndex--], CultureInfo.InvariantCulture);
				// If the minor part parses but the major part does not, the minor value is kept
				// and the major stays 0.
				versionMajor = Int32.Parse (parts[partIndex--], CultureInfo.InvariantCulture);
				}
			catch (ArgumentNullException) { }
			catch (ArgumentException) { }
			catch (FormatException) { }
			catch (OverflowException) { }
			catch (IndexOutOfRangeException) { }
		}
	}
	}
