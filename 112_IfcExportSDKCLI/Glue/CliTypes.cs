// The wrappers' own managed types that they name: the element base
// classes of the IFC entity tree and the rest of the managed predefined-type enums.
// The enums carry the members whose numbers _interop.cs fixes for every enum (USERDEFINED 1664, NOTDEFINED 1000);
// the wrappers cast them by value to the native enums of the same name.

namespace IfcExportSDK.CLI
{
    public class IfcObjectDefinition : IfcRoot
    {
        public IfcObjectDefinition() { }
    }
    public class IfcObject : IfcObjectDefinition
    {
        public IfcObject() { }
    }
    public class IfcBaseUnit
    {
        public IfcBaseUnit() { }
    }
}

namespace IfcExportSDK.CLI
{
    public enum IfcBuildingElementProxyTypeEnum
    {
        /// <summary>
        /// The number must match the native member's. Wrappers convert by value, so a renumbered
        /// member reaches native code as a different or undefined value.
        /// </summary>
        USERDEFINED = 1664,
        /// <summary>
        /// No member is 0, yet default(T) is 0. An unset field of this type therefore carries 0,
        /// which names no member here.
        /// </summary>
        NOTDEFINED = 1000,
    }
    public enum IfcBuildingSystemTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcCoveringTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcDistributionPortTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    /// <summary>
    /// This enum has no members, so any value is an unnamed number cast straight across. An unset
    /// value is 0.
    /// </summary>
    public enum IfcElementCompositionEnum
    {
    }
}

namespace IfcExportSDK.CLI.MEP
{
    public enum IfcProtectiveDeviceTrippingUnitTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcSanitaryTerminalTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcSensorTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcSpaceHeaterTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcStackTerminalTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcUnitaryControlElementTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcWasteTerminalTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum TypeObject
    {
    }
}

namespace IfcExportSDK.CLI.Structural
{
    public enum IfcAssemblyPlaceEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcBeamTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcCaissonFoundationTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcColumnTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcDiscreteAccessoryTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcDoorTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcDoorTypeOperationEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcElementAssemblyTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcFootingTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcPileTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcPlateTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcReinforcingBarTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcReinforcingMeshTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcSlabTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcTendonAnchorTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcTendonTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcWallTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcWindowTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcWindowTypePartitioningEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
}

namespace IfcExportSDK.CLI.Spatial
{
    public enum IfcSpaceTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
    public enum IfcSpatialZoneTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
}

namespace IfcExportSDK.CLI
{
    /// <summary>
    /// Managed handles of native entities that other wrappers pass on by their raw pointer.
    /// </summary>
    public class IfcRepresentationItem : IfcBase
    {
        /// <summary>
        /// Stays null until a derived wrapper assigns it. GetInstance hands it out as is, null
        /// included.
        /// </summary>
        protected unsafe global::IfcExportSDK.IfcRepresentationItem* m_Instance;

        public unsafe global::IfcExportSDK.IfcRepresentationItem* GetInstance()
        {
            return m_Instance;
        }
    }
    public class IfcActorRole
    {
        protected unsafe global::IfcExportSDK.IfcActorRole* m_Instance;

        public unsafe global::IfcExportSDK.IfcActorRole* GetInstance()
        {
            return m_Instance;
        }
    }
    public class IfcGridAxis
    {
        protected unsafe global::IfcExportSDK.IfcGridAxis* m_Instance;

        public unsafe global::IfcExportSDK.IfcGridAxis* GetInstance()
        {
            return m_Instance;
        }
    }
    public class IfcAxis2Placement3D
    {
        protected unsafe global::IfcExportSDK.IfcAxis2Placement3D* m_Instance;

        public unsafe global::IfcExportSDK.IfcAxis2Placement3D* GetInstance()
        {
            return m_Instance;
        }
    }
}

namespace IfcExportSDK.CLI
{
    public partial class IfcGrid
    {
        /// <summary>
        /// Hands the three axis lists to the native grid; a null list is sent as an empty one.
        /// Does nothing when no native instance is attached.
        /// </summary>
        public unsafe void SetAxes(System.Collections.Generic.List<IfcGridAxis> Uaxis, System.Collections.Generic.List<IfcGridAxis> Vaxis, System.Collections.Generic.List<IfcGridAxis> Waxis)
        {
            // With no record attached, no list is read and no native call is made.
            global::NativeLayouts.NativeRecord037* instance = this.m_Instance;
            if (instance != null)
            {
                // All three arrays are built before the native call. A null element in any list
                // throws here, and the grid is then left untouched.
                System.IntPtr[] u = AxisInstances(Uaxis);
                System.IntPtr[] v = AxisInstances(Vaxis);
                System.IntPtr[] w = AxisInstances(Waxis);
                // Dereferences the record's first eight bytes as the native handle. The three
                // counts travel separately because an IntPtr[] reaches native code as a bare
                // pointer with no length.
                Module1.SetGridAxes(*(long*)instance, u, u.Length, v, v.Length, w, w.Length);
            }
            // Keeps this wrapper reachable until the native call has returned, so it cannot be
            // collected while its record is still in use.
            System.GC.KeepAlive(this);
        }

        private static unsafe System.IntPtr[] AxisInstances(System.Collections.Generic.List<IfcGridAxis> axes)
        {
            if (axes == null)
            {
                // A null list becomes a zero-length array, so the native side receives count 0.
                return new System.IntPtr[0];
            }
            System.IntPtr[] instances = new System.IntPtr[axes.Count];
            for (int i = 0; i < axes.Count; i++)
            {
                // An axis whose m_Instance was never set contributes IntPtr.Zero. Nothing here
                // filters it out.
                instances[i] = (System.IntPtr)axes[i].GetInstance();
            }
            return instances;
        }
    }
}
