// Stand-in for Bentley.ECObjects.XML.SearchPathSchemaFileLocater of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.XML
{
    /// <summary>
    /// Finds "Name.MM.mm.ecschema.xml" files in the directories of SearchPath (";"-separated). Exact
    /// asks for that version; LatestCompatible/LatestWriteCompatible the newest minor of the major;
    /// Latest the newest of all. Found schemas are kept in one cache per match type.
    /// </summary>
    public class SearchPathSchemaFileLocater : IECSchemaLocater
    {
        readonly bool _useEnvironmentPath;
        readonly bool _useCaches;
        readonly Dictionary<string, IECSchema> _exact = new Dictionary<string, IECSchema>();
        readonly Dictionary<string, IECSchema> _latestCompatible = new Dictionary<string, IECSchema>();
        readonly Dictionary<string, IECSchema> _latest = new Dictionary<string, IECSchema>();

        public SearchPathSchemaFileLocater(string searchPath) : this(false, true)
        {
            SearchPath = searchPath;
        }

        public SearchPathSchemaFileLocater(bool useEnvironmentPath, bool useCaches)
        {
            _useEnvironmentPath = useEnvironmentPath;
            _useCaches = useCaches;
            SearchPath = string.Empty;
        }

        public string SearchPath { get; set; }

        protected Dictionary<string, IECSchema> ExactMatchCache { get { return _exact; } }
        protected Dictionary<string, IECSchema> LatestCompatibleMatchCache { get { return _latestCompatible; } }
        protected Dictionary<string, IECSchema> LatestMatchCache { get { return _latest; } }

        public virtual int GetPriority(object context) { return 0; }

        public virtual IECSchema LocateSchema(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType, IECSchema parentSchema, object context)
        {
            string key = ECObjects.FormatFullSchemaName(schemaName, versionMajor, versionMinor);
            Dictionary<string, IECSchema> cache = matchType == SchemaMatchType.Exact ? _exact : (matchType == SchemaMatchType.Latest ? _latest : _latestCompatible);
            IECSchema schema;
            if (_useCaches && cache.TryGetValue(key, out schema))
                return schema;

            string best = null;
            int bestMajor = -1, bestMinor = -1;
            foreach (string directory in Directories())
            {
                if (!Directory.Exists(directory))
                    continue;
                foreach (string file in Directory.GetFiles(directory, schemaName + ".*.*.ecschema.xml"))
                {
                    string fileName = Path.GetFileName(file);
                    string fullName = fileName.Substring(0, fileName.Length - ".ecschema.xml".Length);
                    string name;
                    int major, minor;
                    if (!ECObjects.ParseFullSchemaName(out name, out major, out minor, fullName) || name != schemaName)
                        continue;
                    bool fits = matchType == SchemaMatchType.Exact ? (major == versionMajor && minor == versionMinor)
                        : matchType == SchemaMatchType.Latest ? true
                        : (major == versionMajor && minor >= versionMinor);
                    if (fits && (major > bestMajor || (major == bestMajor && minor > bestMinor)))
                    {
                        best = file;
                        bestMajor = major;
                        bestMinor = minor;
                    }
                }
            }
            if (best == null)
                return null;

            using (FileStream stream = new FileStream(best, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                schema = new ECSchemaXmlStreamReader(stream, null).Deserialize();
            }
            if (_useCaches)
                cache[key] = schema;
            return schema;
        }

        IEnumerable<string> Directories()
        {
            List<string> result = new List<string>();
            foreach (string d in (SearchPath ?? string.Empty).Split(';'))
                if (d.Length > 0)
                    result.Add(d);
            if (_useEnvironmentPath)
            {
                string env = Environment.GetEnvironmentVariable("ECSCHEMA_PATH");
                if (!string.IsNullOrEmpty(env))
                    result.AddRange(env.Split(';'));
            }
            return result;
        }
    }
}
