using Teigha.DatabaseServices;

namespace ExportLayout
{
  public partial class Preprocessor
  {
    /// <summary>
    /// Detaches every external reference still defined in the drawing.
    /// </summary>
    private void PurgeXrefs(Database database)
    {
      using (var trans = database.TransactionManager.StartTransaction())
      using (ObjectIdCollection ids = new ObjectIdCollection())
      {
        var blockTable = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        foreach (var id in blockTable)
        {
          var record = trans.GetObject(id, OpenMode.ForRead) as BlockTableRecord;
          if (record == null) { continue; }
          if (record.IsFromExternalReference) { ids.Add(id); }
        }
        // The ids are gathered first and detached only after the walk, so the block table is never
        // changed while it is being enumerated.
        foreach (ObjectId id in ids)
        {
          database.DetachXref(id);
        }
        // The commit comes after every detach, so the lookups and detaches end as one transaction.
        trans.Commit();
      }
    }
  }
}
