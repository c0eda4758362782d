/*
 * Collects the ObjectIds added to one database while a catcher is alive. The constructor
 * subscribes to ObjectAppended and InsertMappingAvailable, and Dispose unsubscribes and drops the
 * database, so ids gather only between those two points.
 */
namespace EVNETO.Common.Utility
{
    using System;
    using System.Collections.Generic;
    using Itjp.Ijcad.DatabaseServices;

    internal class AddedObjectCatcher : IDisposable
    {
        public AddedObjectCatcher(Database db)
        {
            this.Db = db;
            // A null database gives a catcher that subscribes to nothing and always stays empty.
            if (db == null)
            {
                return;
            }

            db.ObjectAppended += this.OnObjectAppended;
            db.InsertMappingAvailable += this.OnInsertMappingAvailable;
        }

        public Database Db
        {
            get;
            private set;
        }

        public IEnumerable<ObjectId> AddedObjectIds
        {
            get
            {
                return _addedObjectIds;
            }
        }

        private List<ObjectId> _addedObjectIds = new List<ObjectId>();

        private void OnInsertMappingAvailable(object sender, IdMappingEventArgs e)
        {
            IdMapping obj = e.IdMapping;
            // Insert mappings aimed at any other destination database are ignored.
            if (obj.DestinationDatabase != this.Db)
            {
                return;
            }

            // Each pair contributes its Value, the id in this database. The list never checks for
            // repeats, so an id reported by both events appears twice.
            foreach (var v in obj)
            {
                this._addedObjectIds.Add(v.Value);
            }
        }

        private void OnObjectAppended(object sender, ObjectEventArgs e)
        {
            if (e.DBObject == null)
            {
                return;
            }
            this._addedObjectIds.Add(e.DBObject.ObjectId);
        }

        public void Dispose()
        {
            if (this.Db != null)
            {
                this.Db.InsertMappingAvailable -= this.OnInsertMappingAvailable;
                this.Db.ObjectAppended -= this.OnObjectAppended;
                this.Db = null;
            }
        }
    }
}
