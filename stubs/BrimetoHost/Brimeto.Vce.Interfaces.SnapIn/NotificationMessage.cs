// Stand-in for Brimeto.Vce.Interfaces.SnapIn.NotificationMessage of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>Messages the host sends to project members.</summary>
    public enum NotificationMessage
    {
        NM_None = 0,
        NM_Calculate,
        NM_ReasonForCalculate,
        NM_ItemChanged,
        EntityRemoved,
        EntityAdded,
        RequestLink,
        SurfaceRemoved,
        ProjectClosing,
        ProjectOpened,
        SerialNumberReal,
        Calculate,
        CalculateComplete,
        PostCalculate,
        AddedToHostProject,
        RemovedFromHostProject,
        Initialize,
        Loaded,
        Unloaded,
        OwnershipTransferred,
        PreRemove,
        Remove,
        RemoveFromSite,
        StateRemove,
        SaveComplete,
        PostFileOpen,
        PreFileClose,
        EditRecoveryComplete,
        Modified,
        Created,
        ReplacedFrom,
        ReceiveConnection,
        ReceiveConcordance,
        PROCESS_SNAPIN_READ_COMPLETE,
        SNAPIN_DELETE_BODY,
        PROCESS_SNAPIN_RTAU,
        ZonesChanged,
        VisualDirty,
        VisualClean,
        AddToGraphicsCacheCalled,
        ConcordanceChanged,
        ConcordanceDeleted,
        EntityPreReplaced,
        EntityDeleted,
        ConcordanceColorChanged,
        DeleteSnapIn,
        SnapInMemberDeleted,
        /// <summary>Asks a member to compute itself anew.</summary>
        Update,
        /// <summary>Tells an over-excavation surface its settings changed and it must be computed anew.</summary>
        OverExcavatedSurfaceNeedsRecalc
    }
}
