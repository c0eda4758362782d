// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): an open scan database; it keeps the progress callback of the call running on it.
using System;
using System.Collections.Generic;

namespace Brimeto.Sde
{
    public class Database : HandleObject
    {
        public Database(string path)
        {
            Path = path;
            Register();
        }

        public string Path { get; }

        private readonly Dictionary<Guid, IReadOnlyList<SdeXYZ>> clouds = new Dictionary<Guid, IReadOnlyList<SdeXYZ>>();

        /// <summary>Stores the cloud's points under a new id.</summary>
        public CloudId AddCloudId(Cloud cloud)
        {
            var id = Guid.NewGuid();
            lock (clouds)
                clouds[id] = cloud.Points;
            return new CloudId(this, id);
        }

        /// <summary>The id of a stored cloud; an unknown id is an engine error.</summary>
        public CloudId GetCloudId(Guid id)
        {
            lock (clouds)
                if (!clouds.ContainsKey(id))
                    throw new SdeException(SdeResult.SE_NOT_FOUND);
            return new CloudId(this, id);
        }

        internal IReadOnlyList<SdeXYZ> GetPoints(Guid id)
        {
            lock (clouds)
                return clouds.TryGetValue(id, out var points) ? points : throw new SdeException(SdeResult.SE_NOT_FOUND);
        }

        /// <summary>Keeps the delegate alive while native code may call it.</summary>
        public ProgressionDelegate ProgressCallback;

        protected override void Delete()
        {
            ProgressCallback = null;
            opaque = default(SdeOpaquePtr);
        }

        /// <summary>Drops a cloud from the database; false when it holds none of that id.</summary>
        public bool RemoveCloudId(Guid id)
        {
            lock (clouds)
                return clouds.Remove(id);
        }
    }
}
