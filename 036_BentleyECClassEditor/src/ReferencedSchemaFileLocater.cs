/*
 * Extends SearchPathSchemaFileLocater so extra directories can be put in front of its search path,
 * and so its three match caches (exact, latest write-compatible, latest) can be copied into
 * dictionaries the caller owns. SchemaLocaterHelper uses CopyOutCaches to merge these caches into
 * the registered CESchemaFileLocater, and the two subclasses shown override only the priority.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Bentley.ECObjects.XML;
using Bentley.ECObjects.Schema;
using Bentley.EC.ClassEditor.Properties;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using System.Globalization;

namespace Bentley.EC.ClassEditor
    {
    public class ReferencedSchemaFileLocater : SearchPathSchemaFileLocater
        {
        public ReferencedSchemaFileLocater()
            :
            base(false, true)
            { }

        public override int GetPriority(object context)
            {
            return int.MaxValue - 55;
            }

        /// <summary>
        /// Adds search paths to the locater
        /// </summary>
        /// <param name="newSearchPaths">(Semi-colon delimited) list of directories to search for schemas in</param>
        public void AddSearchPaths(IEnumerable<string> newSearchPaths)
            {
            if (null == newSearchPaths) { return; }
            // New directories are written first, each followed by ';', and the existing SearchPath
            // is appended last, so they come ahead of it: paths {"A", "", "B"} with SearchPath "C"
            // give "A;B;C". Null or empty entries are skipped.
            StringBuilder builder = new StringBuilder();
            foreach (string newSearchPath in newSearchPaths)
                {
                if (!String.IsNullOrEmpty(newSearchPath))
                    {
                    builder.AppendFormat(CultureInfo.InvariantCulture, "{0};", newSearchPath);
                    }
                }
            builder.Append(SearchPath);
            SearchPath = builder.ToString();
            }

        /// <summary>
        /// Any of the target dictionaries may be null, and that cache is then skipped.
        /// </summary>
        public void CopyOutCaches(Dictionary<string, IECSchema> exactCache, Dictionary<string, IECSchema> latestCompatibleCache, Dictionary<string, IECSchema> latestCache)
            {
            CopyToCache(ExactMatchCache, exactCache);
            CopyToCache(LatestCompatibleMatchCache, latestCompatibleCache);
            CopyToCache(LatestMatchCache, latestCache);
            }

        static void CopyToCache(Dictionary<string, IECSchema> sourceCache, Dictionary<string, IECSchema> targetCache)
            {
            if (null == targetCache || null == sourceCache)
                return;

            foreach (KeyValuePair<string, IECSchema> schemaCache in sourceCache)
                {
                // Keys already in the target are left alone, so on a clash the target's schema is
                // kept rather than this locater's.
                if (!targetCache.ContainsKey(schemaCache.Key))
                    targetCache.Add(schemaCache.Key, schemaCache.Value);
                }
            }
        }
    }
