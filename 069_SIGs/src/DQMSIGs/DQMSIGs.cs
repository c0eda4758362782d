/*
 * Two notification interfaces, each with a fixed Guid and one notify method that takes a signal
 * argument, alongside enums that name the entity management and selection signal kinds.
 */
using System.Runtime.InteropServices;

namespace DQMSIGs
{
    public enum TSIG_DQM_EntityManagementType : byte
    {
        /// <summary>
        /// Zero, so an unset kind reads as sig_emUnknown.
        /// </summary>
        sig_emUnknown,
        sig_emEntityAdding,
        sig_emEntityAdded,
        sig_emEntityDeleting,
        sig_emEntityDeleted,
        sig_emEntityDestroying,
    }

    [Guid("559FAA40-4E99-4FAA-A7A1-56C02E8CE8E7")]
    public interface ISIG_DQM_EntityManagement
    {
        void SIG_Notify_DQM_EntityManagement(TSIG_DQM_EntityManagement SIG);
    }

    public enum TSIG_DQM_EntitySelectionType : byte
    {
        sig_esEntitySelected,
    }

    [Guid("917F9B77-7BC7-4A9F-A3AE-173AEBB77DB1")]
    public interface ISIG_DQM_EntitySelection
    {
        void SIG_Notify_DQM_EntitySelection(TSIG_DQM_EntitySelection SIG);
    }
}
