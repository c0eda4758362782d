// Stand-in for the CAD library's Teigha.GraphicsSystem.ContextForDbDatabase: what a device draws from: a drawing database.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.GraphicsSystem
{
    [Serializable]
    public class ContextForDbDatabase : IDisposable
    {
        public ContextForDbDatabase(Teigha.DatabaseServices.Database database) { Database = database; }
        public Teigha.DatabaseServices.Database Database { get; }
        public bool UseGsModel { get; set; }
        public void Dispose() { }
    }
}
