/*
 * Static helpers that find the CESchemaFileLocater registered with ECSchemaManager and edit its
 * three caches: the overall exact-match cache, the latest write-compatible cache and the latest
 * cache. Each cache is keyed by the file-name template the locater builds from a schema full name
 * and a match type, so adding, looking up and re-keying a schema all go through
 * GetFileNameTemplate. Schemas can be merged in from a ReferencedSchemaFileLocater, added one at a
 * time, removed, re-keyed after a rename, or cleared. Apart from the cache copy, each helper
 * throws through GetSchemaFileLocater when no CESchemaFileLocater is registered.
 */
using System.Collections.Generic;

using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.Exceptions;

namespace Bentley.EC.ClassEditor
    {
    /// <summary>
    /// A helper for dealing with schema locaters
    /// </summary>
    public static class SchemaLocaterHelper
        {
        /// <summary>
        /// Copies the caches from the given ReferencedSchemaFileLocater to the registered CESchemaFileLocater
        /// </summary>
        public static bool CopyCachesToRegisteredCESchemaFileLocater(ReferencedSchemaFileLocater locater)
            {
            CESchemaFileLocater schemaLocater;
            // Only the first CESchemaFileLocater in the list receives the caches. Unlike
            // GetSchemaFileLocater, a missing locater is reported by returning false rather than
            // by throwing.
            foreach (object currentLocater in ECSchemaManager.GetInstance().SchemaLocaters)
                {
                schemaLocater = currentLocater as CESchemaFileLocater;
                if (null != schemaLocater)
                    {
                    // The source's exact-match cache goes into OverallCache, and keys already
                    // present there keep their existing schema.
                    locater.CopyOutCaches(schemaLocater.OverallCache, schemaLocater.LatestCompatibleCache, schemaLocater.LatestCache);
                    return true;
                    }
                }
            return false;
            }

        /// <summary>
        /// Clears the caches from the registered CESchemaFileLocater
        /// </summary>
        public static void ClearCESchemaFileLocaterCaches()
            {
            CESchemaFileLocater schemaLocater = GetSchemaFileLocater();
            schemaLocater.ClearCaches();
            }

        public static void RemoveSchemasFromCESchemaFileLocaterCacheIfUnreferenced(ECClassEditorWorkspace workspace, params string[] schemaFullNamesToRemove)
            {
            CESchemaFileLocater locater = GetSchemaFileLocater();
            // The workspace and the true flag are passed straight through to the locater, which
            // decides what counts as unreferenced.
            locater.RemoveSchemasFromCache(schemaFullNamesToRemove, workspace, true);
            }

        static CESchemaFileLocater GetSchemaFileLocater()
            {
            CESchemaFileLocater schemaLocater = null;
            foreach (object currentLocater in ECSchemaManager.GetInstance().SchemaLocaters)
                {
                // The as-cast gives null for entries of other types, so if the loop ends without a
                // break, schemaLocater is null and the check below throws.
                schemaLocater = currentLocater as CESchemaFileLocater;
                if (null != schemaLocater)
                    {
                    break;
                    }
                }
            if (null == schemaLocater)
                {
                throw ThrowingPolicy.Apply(new ProgrammerException("Failed to find the CESchemaFileLocater in the list of locaters from the ECSchemaManager."));
                }
            return schemaLocater;
            }

        public static void AddSchemasToCESchemaLocaterCache(IECSchema primarySchema, IEnumerable<IECSchema> supplementalSchemas)
            {
            CESchemaFileLocater locater = GetSchemaFileLocater();

            // The primary schema is added before the supplemental ones, so if two share a key the
            // primary one is kept. Null schemas are skipped.
            if (null != primarySchema)
                AddToCacheIfNotPresent(locater, primarySchema);

            if (null == supplementalSchemas)
                return;

            foreach (IECSchema ecSchema in supplementalSchemas)
                {
                if (null != ecSchema)
                    AddToCacheIfNotPresent(locater, ecSchema);
                }
            }

        static void AddToCacheIfNotPresent(CESchemaFileLocater locater, IECSchema schema)
            {
            // See if the value is already there
            string matchString = locater.GetFileNameTemplate(schema.FullName, SchemaMatchType.Exact);
            IECSchema testSchema;
            // An existing entry under the same key is never replaced, so calling this again for
            // the same schema has no effect.
            if (locater.OverallCache.TryGetValue(matchString, out testSchema))
                return;
            // If it exists, then do nothing. We just want to ensure that it gets on the list
            locater.OverallCache.Add(matchString, schema);
            }

        public static void UpdateCESchemaLocaterCacheAfterRename(string oldSchemaFullName)
            {
            CESchemaFileLocater locater = GetSchemaFileLocater();
            // Update overall cache
            string matchString = locater.GetFileNameTemplate(oldSchemaFullName, SchemaMatchType.Exact);
            // The schema is found under the key built from its old full name. Its FullName must
            // already hold the new name, because the new key is built from it.
            IECSchema schemaToRename;
            if (null != locater.OverallCache)
                {
                if (locater.OverallCache.TryGetValue(matchString, out schemaToRename))
                    {
                    locater.OverallCache.Remove(matchString);
                    // Dictionary.Add throws if the new key already exists, so the new name must
                    // not match a schema that is already cached.
                    locater.OverallCache.Add(locater.GetFileNameTemplate(schemaToRename.FullName, SchemaMatchType.Exact), schemaToRename);
                    // Update latest compatible cache
                    matchString = locater.GetFileNameTemplate(oldSchemaFullName, SchemaMatchType.LatestWriteCompatible);
                    // The other two caches are touched only when the schema was found in
                    // OverallCache. Each is re-keyed only if it holds an entry under the old
                    // name's template.
                    if (null != locater.LatestCompatibleCache)
                        {
                        if (locater.LatestCompatibleCache.ContainsKey(matchString))
                            {
                            // We know by virtue of the fact that it's the latest write compatible schema, that this will succeed.
                            locater.LatestCompatibleCache.Remove(matchString);
                            locater.LatestCompatibleCache.Add(locater.GetFileNameTemplate(schemaToRename.FullName, SchemaMatchType.LatestWriteCompatible), schemaToRename);
                            }
                        }
                    // Update latest cache
                    matchString = locater.GetFileNameTemplate(oldSchemaFullName, SchemaMatchType.Latest);
                    if (null != locater.LatestCache)
                        {
                        if (locater.LatestCache.ContainsKey(matchString))
                            {
                            // We know by virtue of the fact that it's the latest schema, that this will succeed.
                            locater.LatestCache.Remove(matchString);
                            locater.LatestCache.Add(locater.GetFileNameTemplate(schemaToRename.FullName, SchemaMatchType.Latest), schemaToRename);
                            }
                        }
                    }
                }
            }
        }
    }
