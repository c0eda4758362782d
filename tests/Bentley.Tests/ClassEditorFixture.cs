using System;
using System.IO;
using Bentley.EC.ClassEditor;
using Bentley.ECObjects.Schema;

namespace Bentley.Tests
{
    /// <summary>
    /// Starts the editor as its host does: a workspace with the editor's schema factory, and the
    /// editor's file locater registered with the schema manager. Each fixture gets its own temp folder.
    /// </summary>
    internal sealed class ClassEditorFixture : IDisposable
    {
        public readonly ECClassEditorWorkspace Workspace = new ECClassEditorWorkspace();
        public readonly CESchemaFileLocater Locater;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "bentley-tests-" + Guid.NewGuid().ToString("N"));

        public ClassEditorFixture()
        {
            Directory.CreateDirectory(Folder);
            // As the editor's connection provider does on Open: the workspace gets the editor's factory.
            Workspace.SchemaFactory = new ECClassEditorSchemaFactory();
            SchemaLocaterCollection locaters = ECSchemaManager.GetInstance().SchemaLocaters;
            if (locaters.Contains(CESchemaFileLocater.ID))
                locaters.UnregisterSchemaLocater(CESchemaFileLocater.ID);
            Locater = new CESchemaFileLocater(Workspace.SchemaFactory);
            locaters.RegisterSchemaLocater(Locater);
        }

        public IECSchema NewSchema(string name, string prefix)
        {
            IECSchema schema;
            string error;
            if (!Workspace.TryCreateAndAddNewSchema(name, 1, 0, prefix, name, null, out schema, out error))
                throw new InvalidOperationException(error);
            return schema;
        }

        public void Dispose()
        {
            ECSchemaManager.GetInstance().SchemaLocaters.UnregisterSchemaLocater(CESchemaFileLocater.ID);
            Directory.Delete(Folder, true);
        }
    }
}
