using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This interface is used for a control tree to provide search/select asset.
    /// </summary>
    public interface ISupportEntityPicker
    {
        /// <summary>
        /// Members that change the selection take the current serial list, so the picker can
        /// rebuild its selection after an add, update or remove.
        /// </summary>
        void InitialSelect();

        void PopulateControl();

        void SelectAfterAdd(List<uint> selectedSerials, uint serialNumber);

        void SelectAfterUpdate(List<uint> selectedSerials);

        void SelectAfterRemove(List<uint> selectedSerials);

        void SelectBySerialNumber(uint SerialNumber, InputMethod method);

        void SelectByEntityName(string strName, InputMethod method);

        List<uint> SelectedSerials();
    }
}
