/*
 * Declares grid operations for entering, exiting, refreshing and externally updating edit values.
 */
namespace Brimeto.Sdk.UI
{
    public interface IEmbeddableControlGridOrig
    {
        void UpdateValueByAnotherCommand(object Data);
        void EnterEditMode();
        void ExitEditMode();
        void RefreshData();
    }
}
