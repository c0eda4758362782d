/*
 * Answers schema requests from the caches of the first CESchemaFileLocater registered with
 * ECSchemaManager. For write-compatible requests it can also fall back to an
 * ECClassEditorWorkspace found in the session. LocateSchema turns each request into the same kind
 * of file-name template the caches are keyed by, then takes one path per match type. Exact
 * requests only read the overall cache; write-compatible ones scan the overall cache and then the
 * workspace; all other requests scan the latest cache. Matches found by scanning a cache are
 * stored back under the template, so the next identical request is a direct hit.
 */
using System;
using System.Collections.Generic;
using Bentley.ECObjects;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.XML;
using System.Globalization;
using Bentley.ECSystem.Session;

namespace Bentley.EC.ClassEditor
    {
    public class WorkspaceSchemaLocater : IECSchemaLocater
        {
        // Use this priority so that it can grab schemas that aren't yet in the cache
        public int GetPriority(object context)
            {
            return int.MaxValue - 5;
            }

        public IECSchema LocateSchema(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType, IECSchema parentSchema, object context)
            {
            string fileNameTemplate = GetFileNameTemplate(schemaName, versionMajor, versionMinor, matchType);
            IECSchema schema;
            // Only the first CESchemaFileLocater in the list is consulted, since every branch
            // inside returns. If no such locater is registered, the method returns null.
            foreach (object currentLocater in ECSchemaManager.GetInstance().SchemaLocaters)
                {
                CESchemaFileLocater schemaLocater = currentLocater as CESchemaFileLocater;
                if (null != schemaLocater)
                    {
                    if (SchemaMatchType.Exact == matchType)
                        {
                        // Exact requests have no fallback: a miss in OverallCache returns null
                        // without looking at any workspace.
                        return schemaLocater.OverallCache.TryGetValue(fileNameTemplate, out schema) ? schema : null;
                        }

                    // If the file cache has latest compatible values, then don't look any further
                    if (SchemaMatchType.LatestWriteCompatible == matchType)
                        {
                        // This value may be null if not loading a caching schema locater. In that
                        //  case, continue through the implementation.
                        if (null != schemaLocater.LatestCompatibleCache && schemaLocater.LatestCompatibleCache.TryGetValue(fileNameTemplate, out schema))
                            return schema;

                        // Search the full cache and see if there is one with the same name and major and a minor version >= that requested
                        foreach (IECSchema testSchema in schemaLocater.OverallCache.Values)
                            {
                            // The first schema in enumeration order with the same name, the same
                            // major version and at least the requested minor is taken, not
                            // necessarily the highest minor. A request for 2.1 may return 2.3 even
                            // if 2.5 is cached. The name comparison is case-sensitive.
                            if (null != testSchema &&
                                testSchema.Name == schemaName &&
                                testSchema.VersionMajor == versionMajor &&
                                testSchema.VersionMinor >= versionMinor)
                                {
                                // If possible, cache the result
                                if (null != schemaLocater.LatestCompatibleCache)
                                    {
                                    // The key cannot already be present, because the TryGetValue
                                    // above missed, so Add does not clash.
                                    schemaLocater.LatestCompatibleCache.Add(fileNameTemplate, testSchema);
                                    }
                                return testSchema;
                                }
                            }

                        Dictionary<string, object> locaterContext = context as Dictionary<string, object>;
                        object sessionObject;
                        ECSession session;
                        ECClassEditorWorkspace workspace;
                        // The workspace fallback needs a Dictionary<string, object> context whose
                        // "session" entry is an ECSession holding the workspace under
                        // "ECClassEditorWorkspaceKey". Any other context skips the fallback and
                        // returns null.
                        if (null != locaterContext &&
                            locaterContext.TryGetValue("session", out sessionObject) &&
                            null != (session = sessionObject as ECSession))
                            {
                            workspace = null;
                            // First see if the item is in the context of the session
                            if (null != session && session.Contains("ECClassEditorWorkspaceKey"))
                                {
                                workspace = (ECClassEditorWorkspace)session["ECClassEditorWorkspaceKey"];
                                }
                            if (null != workspace)
                                {
                                foreach (IECSchema testSchema in workspace.AllSchemas)
                                    {
                                    // Here the minor version must match exactly, unlike in the
                                    // cache scan above, and the result is not cached.
                                    if (testSchema.Name == schemaName &&
                                        testSchema.VersionMajor == versionMajor &&
                                        testSchema.VersionMinor == versionMinor)
                                        {
                                        return testSchema;
                                        }
                                    }
                                }
                            }
                        return null;
                        }

                    // Otherwise, sequence through the full set of schemas listed until we come to one that matches our expectation.
                    if (null != schemaLocater.LatestCache)
                        {
                        if (schemaLocater.LatestCache.TryGetValue(fileNameTemplate, out schema))
                            return schema;
                        else
                            {
                            // Search the full cache and see if there is one with the same name
                            foreach (IECSchema testSchema in schemaLocater.LatestCache.Values)
                                {
                                // The scan takes the first cached schema with the same name,
                                // whatever its version, and also stores it under this template.
                                if (null != testSchema &&
                                    (testSchema.Name == schemaName))
                                    {
                                    schemaLocater.LatestCache.Add(fileNameTemplate, testSchema);
                                    return testSchema;
                                    }
                                }
                            }
                        }
                    return null;
                    }
                }
            return null;
            }

        /// <summary>
        /// Builds the cache key for a request. For name "Foo" and major 1, LatestWriteCompatible
        /// gives "Foo.01.*.ecschema.xml" and Latest gives "Foo.*.*.ecschema.xml". Exact appends
        /// ".ecschema.xml" to the formatted full schema name, and any other match type gives null.
        /// </summary>
        static string GetFileNameTemplate(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType)
            {
            string fileNameTemplate = null;
            if (SchemaMatchType.Exact == matchType)
                {
                fileNameTemplate = string.Format(CultureInfo.InvariantCulture, "{0}.ecschema.xml", ECObjects.ECObjects.FormatFullSchemaName(schemaName, versionMajor, versionMinor));
                }
            else if (SchemaMatchType.LatestWriteCompatible == matchType)
                {
                fileNameTemplate = string.Format(CultureInfo.InvariantCulture, "{0}.{1:00}.*.ecschema.xml", schemaName, versionMajor);
                }
            else if (SchemaMatchType.Latest == matchType)
                {
                fileNameTemplate = string.Format(CultureInfo.InvariantCulture, "{0}.*.*.ecschema.xml", schemaName);
                }
            return fileNameTemplate;
            }
        }
    }
