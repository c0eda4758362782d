/*
 * Graphic edit states from -1 to 6; GPH_INVALID at -1 sits below the ordinary range, which starts
 * at GPH_NEW.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum GraphicsStatusModes : int
    {
        GPH_INVALID = -1,
        GPH_NEW = 0,
        GPH_CHANGED = 1,
        GPH_OLD = 2,
        GPH_HIDDEN = 3,
        GPH_DELETED_FROM_OLD = 4, // remove on save
        GPH_DELETED_FROM_NEW = 5,
        GPH_DELETED_FROM_CHANGED = 6,
    }
}
