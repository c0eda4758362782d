// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): an object stored in a scan database, known by its handle (or by its database and id).
using System;

namespace Brimeto.Sde
{
    public class DbObject : HandleObject
    {
        public DbObject()
        {
        }

        public DbObject(SdeOpaquePtr handle)
        {
            opaque = handle;
            Register();
        }

        public DbObject(DbObject other)
            : base(other)
        {
            Database = other.Database;
            Id = other.Id;
        }

        public DbObject(Database database, Guid id)
        {
            Database = database;
            Id = id;
            opaque = new SdeOpaquePtr { _ = id.ToByteArray() };
            Register();
        }

        public Database Database { get; }

        public Guid Id { get; }

        /// <summary>The stand-in holds no native object: deleting forgets the handle.</summary>
        protected override void Delete()
        {
            opaque = default(SdeOpaquePtr);
        }
    }
}
