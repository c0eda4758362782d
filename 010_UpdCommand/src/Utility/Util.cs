/*
 * Keeps per-drawing state for dimension commands and offers shortcuts to the active document, its
 * database and its unit settings. Two static dictionaries keyed by Database hold that state: one
 * maps each space's block-record handle to a collection of object ids, the other keeps a stack of
 * recent dimensions with their anchor points, newest on top. Lookups match the key through
 * GetCurrentDatabaseKey against the database of the active document at call time, so the same call
 * reads a different entry after the user switches drawings. CheckDrawingExits drops id collections
 * whose drawing has no open document.
 */
namespace UpdCommand.Utility;

using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using Point = Itjp.Ijcad.Geometry.Point3d;
using Vector = Itjp.Ijcad.Geometry.Vector3d;
using static UpdCommand.Helpers.TransactionHelper;

internal class Util
{
    /// <summary>
    /// Outer key is the drawing; inner key is the handle string of a space's block table record, so
    /// model space and each layout get their own id collection.
    /// </summary>
    public static Dictionary<Database, Dictionary<string, ObjectIdCollection>> ContObjectsCollection = new();
    /// <summary>
    /// When false, GetCurrSpaceObjectIds hands out a fresh empty collection, so ids added through
    /// AddObjectIdToCollection are not kept.
    /// </summary>
    public static bool isGetObjectId = true;
    /// <summary>
    /// Per drawing, a stack of (dimension id, anchor point) with the newest entry on top;
    /// SetLastDimId keeps it at 20 entries or fewer.
    /// </summary>
    public static Dictionary<Database, Stack<(ObjectId lastDimId, Point point)>> LastDimIds = new();

    #region One2000形式寸法スタックの編集
    private static void CreateCurrentDrawingCollection()
    {
        var db = Database();
        Dictionary<string, ObjectIdCollection> objIdDict = new();
        // Add throws if the database is already a key, so callers reach this only after the lookup
        // found no entry.
        ContObjectsCollection.Add(db, objIdDict);
    }

    private static void CreateCurrentSpaceCollection(Dictionary<string, ObjectIdCollection> currentDrawingCollection)
    {
        using var tr = StartTransaction();
        using var spaceObj = tr.GetObject<BlockTableRecord>(Database().CurrentSpaceId, OpenMode.ForRead);
        if (spaceObj is not null)
        {
            var handle = spaceObj.Handle.ToString();
            ObjectIdCollection objId = new ObjectIdCollection();
            currentDrawingCollection.Add(handle, objId);
        }
    }

    /// <summary>
    /// Lazily builds the drawing entry and then the space entry, and returns the stored collection
    /// itself, so callers that add to it change the shared state.
    /// </summary>
    public static ObjectIdCollection GetCurrSpaceObjectIds()
    {
        if (!isGetObjectId)
        {
            return new ObjectIdCollection();
        }
        ObjectIdCollection objectIds = default;
        // The lookup returns the stored key as object, hence the cast; it is null until this
        // drawing has an entry.
        var db = GetCurrentDatabaseKey<Database, Dictionary<string, ObjectIdCollection>>(Database(), ContObjectsCollection.Keys) as Database;
        if (db == null)
        {
            CreateCurrentDrawingCollection();
            db = GetCurrentDatabaseKey<Database, Dictionary<string, ObjectIdCollection>>(Database(), ContObjectsCollection.Keys) as Database;
        }
        if (db is not null)
        {
            var currentDrawingCollection = ContObjectsCollection[db];
            using var tr = StartTransaction();
            using var spaceObj = tr.GetObject<BlockTableRecord>(db.CurrentSpaceId, OpenMode.ForRead);
            if (spaceObj is not null)
            {
                var handle = spaceObj.Handle.ToString();
                if (!currentDrawingCollection.ContainsKey(handle))
                {
                    // This opens its own transaction to read the space handle again and adds the
                    // empty collection under it, so the indexer on the next line finds the key.
                    CreateCurrentSpaceCollection(currentDrawingCollection);
                }
                objectIds = currentDrawingCollection[handle];
            }
        }

        // Stays null when the current space record could not be opened.
        return objectIds ?? default;
    }

    /// <summary>
    /// Linear search that compares each key with Equals and returns the stored key, or null when
    /// none matches.
    /// </summary>
    public static object? GetCurrentDatabaseKey<TK, T>(TK key, Dictionary<TK, T>.KeyCollection keys)
    {
        foreach (var k in keys)
        {
            if (k is not null)
            {
                var current = k;
                if (current.Equals(key))
                {
                    return current;
                }
            }
        }
        return null;
    }

    public static void AddObjectIdToCollection(ObjectId objectId)
    {
        GetCurrSpaceObjectIds().Add(objectId);
    }

    public static void CheckDrawingExits()
    {
        var dm = Application.DocumentManager;
        List<Database> dbKeys = new List<Database>();
        if (ContObjectsCollection.Count > 0)
        {
            // Missing keys are gathered first and removed afterwards, because removing from a
            // Dictionary while enumerating it throws.
            foreach (var databaseEntry in ContObjectsCollection)
            {
                // A database with no document means its drawing was closed, so its entry is
                // dropped.
                Document document = dm.GetDocument(databaseEntry.Key);
                if (document == null)
                {
                    dbKeys.Add(databaseEntry.Key);
                }
            }
        }
        if (dbKeys.Count > 0)
        {
            foreach (Database dbKey in dbKeys)
            {
                ContObjectsCollection.Remove(dbKey);
            }
        }
    }

    #endregion

    #region 最後尾の図脈コード

    /// <summary>
    /// カレントデータベースのスタックから一番上の寸法を削除する
    /// </summary>
    public static void RemoveCurrentLastDimId()
    {
        var db = Database();
        if (LastDimIds.ContainsKey(db))
        {
            var currentLastDim = LastDimIds[db];
            if (currentLastDim.Count > 0)
            {
                currentLastDim.Pop();
                LastDimIds[db] = currentLastDim;
            }
        }
    }
    /// <summary>
    /// カレントデータベースの一番上の寸法を取りに行く
    /// </summary>
    /// <returns></returns>
    public static (ObjectId objectId, Point) GetCurrentLastDim()
    {
        // Reads the stack without popping, so repeated calls return the same entry until
        // RemoveCurrentLastDimId or SetLastDimId changes the stack.
        var db = GetCurrentDatabaseKey<Database, Stack<(ObjectId ids, Point)>>(Database(), LastDimIds.Keys) as Database;
        var ids = CollectionEx.GetValue(LastDimIds, db);
        if (ids is not null)
        {
            // Stack enumeration yields the top (newest) first, so the loop starts from the newest
            // entry.
            var currentLastDim = ids.ToList();
            using var tr = StartTransaction();
            foreach (var currentLastDimId in currentLastDim)
            {
                // Opened with openErased and forceOpenOnLockedLayer set, so erased dimensions and
                // those on locked layers can still be read and then filtered out below.
                var entity = tr.GetObject<Entity>(currentLastDimId.lastDimId, OpenMode.ForRead, true, true);
                var checkLayer = EntityOnLockedLayer(tr, entity);
                // Entries that are erased or on a locked layer are skipped, so the result is the
                // newest dimension the user can still edit.
                if (!currentLastDimId.lastDimId.IsErased && !checkLayer)
                {
                    return currentLastDimId;
                }
            }
        }
        // When nothing qualifies, the result is (ObjectId.Null, default point).
        return default;
    }

    /// <summary>
    ///　図脈スタックに図脈コードを格納する
    /// </summary>
    /// <param name="idPt"></param>
    public static void SetLastDimId((ObjectId objectId, Point point) idPt)
    {
        var db = GetCurrentDatabaseKey<Database, Stack<(ObjectId objectId, Point point)>>(Database(), LastDimIds.Keys) as Database;
        if (db is not null)
        {
            if (LastDimIds.Count < 1)
            {
                // Pushes onto the stack already stored for this drawing.
                LastDimIds[db].Push(idPt);
            }
            else
            {
                // The loop below trims from the bottom until fewer than 20 entries remain, so
                // after the push there are at most 20 and the oldest entries go first.
                var currentLastDim = LastDimIds[db];
                //20件を超えたら、底のアイテムを削除しする。
                while (currentLastDim.Count >= 20)
                {
                    RemoveBottomEleFromStack(ref currentLastDim);
                }
                currentLastDim.Push(idPt);
                LastDimIds[db] = currentLastDim;
            }

        }
        else
        {
            Stack<(ObjectId, Point)> objectIds = new Stack<(ObjectId, Point)>();
            objectIds.Push(idPt);
            // The first entry for a drawing creates its stack here, keyed by the active database.
            LastDimIds.Add(Database(), objectIds);
        }
    }

    /// <summary>
    /// スタック構造の底からアイテムを削除する。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="stack"></param>
    public static void RemoveBottomEleFromStack<T>(ref Stack<T> stack)
    {
        // ToArray lists top first, so reversing gives bottom first; Skip(1) drops the bottom
        // entry, and the Stack constructor pushes in order, which keeps the old top on top.
        // Example: pushes a, b, c give [c,b,a], then [a,b,c], then [b,c], and c is still on top.
        var array = stack.ToArray().Reverse();
        array = array.Skip(1).ToArray();
        // The caller's variable is replaced with a new stack through ref, so callers must store it
        // back, as SetLastDimId does.
        stack = new(array);
    }

    /// <summary>
    /// 回転寸法だけを図脈スタックから取得する
    /// </summary>
    /// <returns></returns>
    public static (ObjectId rotDimId, Point pt) GetRotDimFromStack()
    {
        var db = GetCurrentDatabaseKey<Database, Stack<(ObjectId ids, Point)>>(Database(), LastDimIds.Keys) as Database;
        if (db is not null)
        {
            var lastDims = LastDimIds[db];
            using var tr = StartTransaction();
            foreach (var lastDimObj in lastDims)
            {
                // The typed open casts with as, so dimensions of any other kind come back null and
                // are skipped; erased ones are opened too and rejected below.
                var entity = tr.GetObject<RotatedDimension>(lastDimObj.lastDimId, OpenMode.ForRead, true);
                if (entity is not null)
                {
                    if (!entity.IsErased)
                    {
                        return lastDimObj;
                    }
                }
            }
        }
        // Returns (ObjectId.Null, origin) when the stack is missing or holds no live rotated
        // dimension.
        return new(ObjectId.Null, Point.Origin);
    }

    /// <summary>
    /// 図脈スタックに図脈情報を格納する
    /// </summary>
    /// <param name="db"></param>
    /// <param name="obj"></param>
    public static void SetLastDimId(Database db, DBObject obj)
    {
        // Picks the point that marks where each dimension type sits: the dimension line point, the
        // arc point or the leader end point.
        Point? lastPt = null;
        switch (obj)
        {
            case RotatedDimension rotDim:
                lastPt = rotDim.DimLinePoint;
                break;
            case AlignedDimension alignDim:
                lastPt = alignDim.DimLinePoint;
                break;
            case Point3AngularDimension ang3Dim:
                lastPt = ang3Dim.ArcPoint;
                break;
            case LineAngularDimension2 ang2Dim:
                lastPt = ang2Dim.ArcPoint;
                break;
            case OrdinateDimension ordDim:
                lastPt = ordDim.LeaderEndPoint;
                break;
            default:
                break;
        }



        // Objects of any other type leave the point null and are not stacked.
        if (lastPt is not null)
        {
            SetLastDimId(new(obj.Id, lastPt.Value));
        }
    }


    /// <summary>
    /// カレントデータベースのスタックの中身を削除する
    /// </summary>
    /// <param name="db"></param>
    public static void ClearLastDimId(Database db)
    {
        // Looks the key up from the active document's database.
        var key = GetCurrentDatabaseKey<Database, Stack<(ObjectId, Point)>>(Database(), LastDimIds.Keys) as Database;
        if (key is not null)
        {
            LastDimIds.Remove(key);
        }
    }

    #endregion


    #region 寸法カレントチェック
    /// <summary>
    /// エンティティがロックレイヤ上にあるか
    /// </summary>
    /// <param name="tr"></param>
    /// <param name="entity"></param>
    /// <returns></returns>
    public static bool EntityOnLockedLayer(Transaction tr, Entity entity)
    {
        // Returns false when the layer record cannot be opened, so the dimension is treated as
        // unlocked.
        using var layer = tr.GetObject<LayerTableRecord>(entity.LayerId, OpenMode.ForRead);
        if (layer is null) return false;
        return layer.IsLocked;
    }
    #endregion

    /// <summary>
    /// ブロックテーブルレコードを作成し
    /// </summary>
    /// <returns>作成したブロックテーブルレコードのアイデー</returns>
    public static ObjectId CreateAnyBlock()
    {
        try
        {
            var newBlockId = ObjectId.Null;
            int count = 1;
            var blockName = "Temp" + count;
            using (Transaction tr = StartTransaction())
            {
                BlockTable bt = tr.GetObject<BlockTable>(Database().BlockTableId, OpenMode.ForRead);
                // Probes Temp1, Temp2 and so on; if Temp1 and Temp2 exist, the new block is named
                // Temp3.
                while (bt.Has(blockName))
                {
                    count++;
                    blockName = "Temp" + count;
                }
                // The block table was opened for read to check names and must be upgraded to write
                // before Add.
                bt.UpgradeOpen();
                using (BlockTableRecord acBlkTblRec = new())
                {
                    acBlkTblRec.Name = blockName;
                    // Add the new block table record to the block table
                    bt.Add(acBlkTblRec);
                    tr.AddNewlyCreatedDBObject(acBlkTblRec, true);
                    // Takes the new record's id back from the table by name.
                    newBlockId = bt[blockName];
                }
                // If an exception is thrown before this line, the transaction is disposed without
                // committing, so the new record is not kept.
                tr.Commit();
            }
            return newBlockId;
        }
        catch (Exception e)
        {
            Logger.ErrorShow(e);
            // Failures are logged and shown, and the caller gets ObjectId.Null instead of an
            // exception.
            return ObjectId.Null;
        }
    }

    /// <summary>
    /// Group membership is found through persistent reactors: the first reactor on any selected
    /// entity that opens as a Group returns true.
    /// </summary>
    public static bool HasAnyGroupInSelectionSet(ObjectIdCollection objectIds)
    {
        using var tr = StartTransaction();
        foreach (ObjectId objId in objectIds)
        {

            using var entity = tr.GetObject<Entity>(objId, OpenMode.ForRead);
            var persistObjIds = entity.GetPersistentReactorIds();
            // Entities with no persistent reactors cannot belong to a group and are skipped.
            if (persistObjIds is null || persistObjIds.Count < 1)
            {
                continue;
            }
            foreach (ObjectId persistObjId in persistObjIds)
            {
                using var group = tr.GetObject<Group>(persistObjId, OpenMode.ForWrite);
                // Reactors that are not groups open as null through the typed cast and are passed
                // over.
                if (group is null)
                {
                    continue;
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Every shortcut below reads the active document at call time, so results follow whichever
    /// drawing is active when the call is made.
    /// </summary>
    public static Document CurDoc() => Application.DocumentManager.MdiActiveDocument;

    public static string CurDocId() => CurDoc().UnmanagedObject.ToString();

    public static Editor Editor() => CurDoc().Editor;

    public static Transaction StartTransaction() => CurDoc().Database.TransactionManager.StartTransaction();

    public static Database Database() => CurDoc().Database;

    public static int DimLunit() => Database().Dimlunit;

    public static int Lunit() => Database().Lunits;

    public static int Aunit() => Database().Aunits;

    public static Vector Ucsxdir() => Database().Ucsxdir;

    /// <summary>
    /// Falls back to 4 decimal places when no database is available.
    /// </summary>
    public static int Luprec()
    {
        if (Database() is null)
           return 4;
        return Database().Luprec;
    }

    public static int Auprec()
    {
        // Falls back to 0 angular decimal places when no database is available.
        if (Database() is null)
            return 0;
        return Database().Auprec;
    }

    public static UnitsValue Insunits() => Database().Insunits;

    /// <summary>
    /// Rounds each coordinate to the drawing's linear precision; with Luprec 2, (1.2345, 2.005, 0)
    /// becomes (1.23, 2.0, 0).
    /// </summary>
    public static Point RoundPoint(Point source) => new(Math.Round(source.X, Luprec()), Math.Round(source.Y, Luprec()), Math.Round(source.Z, Luprec()));

    /// <summary>
    /// Returns the sign of the original angle and reduces its size below one turn in place; the C#
    /// remainder keeps the sign, so -7.0 becomes about -0.717 and the method returns -1.
    /// </summary>
    public static int AngleNormalize(ref double angle)
    {
        var sign = angle < 0.0 ? -1 : 1;
        angle %= 2 * Math.PI;
        return sign;
    }
}
