/*
 * Extension methods on Transaction that open the active drawing's current space and typed database
 * objects, returning null when the id is null or the object is not of the requested type.
 */
namespace UpdCommand.Helpers;

using UpdCommand.Utility;

internal static class TransactionHelper {
    public static BlockTableRecord? CurrentSpace(this Transaction tr, OpenMode openMode = OpenMode.ForWrite) => tr.GetObject(Util.CurDoc().Database.CurrentSpaceId, openMode) as BlockTableRecord;

    /// <summary>
    /// Appends the entity to the space first and then registers it with the transaction, so the
    /// entity already has an owner when the transaction tracks it.
    /// </summary>
    public static void AddNewlyCreatedDBObject(this Transaction tr, Entity entity, bool add, BlockTableRecord space)
    {
        space.AppendEntity(entity);
        tr.AddNewlyCreatedDBObject(entity, add);
    }

    public static T? GetObject<T>(this Transaction tr, ObjectId id, OpenMode mode, bool openErased = false) where T : DBObject
    {
        // A null id returns null at once, without calling the transaction.
        if (id == ObjectId.Null) return null;
        return tr.GetObject(id, mode, openErased) as T;
    }

    public static T? GetObject<T>(this Transaction tr, ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) where T : DBObject
    {
        if (id == ObjectId.Null) return null;

        return tr.GetObject(id, mode, openErased, forceOpenOnLockedLayer) as T;
    }
}
