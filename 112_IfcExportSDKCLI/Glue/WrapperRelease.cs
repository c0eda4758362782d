// The rest of the wrapper classes: the two release routines each Dispose(bool) calls. The explicit
// Dispose path runs the finalizer path, which detaches the native record and frees its block with the
// same sized delete the wrappers allocate with, so a record is freed once whichever path runs first.
// Classes whose paths are named ReleaseManaged/ReleaseNative free the record through ReleaseNative on
// both paths.

namespace IfcExportSDK.CLI
{
    public partial class StructuralFootingWrapper
    {
        /// <summary>
        /// Explicit Dispose path. It only forwards to ahlm, so both Dispose paths free the record
        /// in one place and cannot drift apart.
        /// </summary>
        private void ahll()
        {
            this.ahlm();
        }

        /// <summary>
        /// Frees the LongBlock59 record at most once. A second call, or a call after the other path
        /// ran, finds m_Instance null and returns without touching memory.
        /// </summary>
        private unsafe void ahlm()
        {
            // The pointer is read into a local so the field can be cleared before the block is
            // freed.
            global::NativeLayouts.LongBlock59* instance = this.m_Instance;
            if (instance != null)
            {
                // Cleared before the delete so the wrapper never keeps a pointer to a freed block,
                // even if the delete throws. A later call then sees null and does nothing.
                this.m_Instance = null;
                // The size passed is the size of the type the block is freed as. It must match the
                // type the wrappers allocate with, because a sized delete with another layout's
                // size mismatches the allocation.
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock59));
            }
        }
    }

    public partial class ProductCollector
    {
        private void EXP_ProductCollector_Delete_0()
        {
            this.EXP_ProductCollector_Destructor_0();
        }

        /// <summary>
        /// The ProductCollector record is freed here and only here. EXP_ProductCollector_Delete_0
        /// forwards to this method, and the null check makes a second call a no-op.
        /// </summary>
        private unsafe void EXP_ProductCollector_Destructor_0()
        {
            global::NativeLayouts.NativeRecord099* instance = this.m_Instance;
            if (instance != null)
            {
                // Null the field before freeing so the explicit path and the finalizer path cannot
                // both delete the block.
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord099));
            }
        }
    }

    public partial class IfcMapConversion
    {
        private void ahme()
        {
            this.ahmf();
        }

        /// <summary>
        /// Frees the NativeRecord043 record once. ahme forwards here, and a repeated call sees
        /// m_Instance null and returns.
        /// </summary>
        private unsafe void ahmf()
        {
            global::NativeLayouts.NativeRecord043* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord043));
            }
        }
    }

    public partial class ProductHandle
    {
        private void EXP_ProductHandle_Delete_0()
        {
            this.EXP_ProductHandle_Destructor_0();
        }

        /// <summary>
        /// The single release point for the NativeRecord067 record. Both Dispose paths end here,
        /// and the null check guards a second run.
        /// </summary>
        private unsafe void EXP_ProductHandle_Destructor_0()
        {
            global::NativeLayouts.NativeRecord067* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord067));
            }
        }
    }

    public partial class ProductAnchor
    {
        private void EXP_ProductAnchor_Delete_0()
        {
            this.EXP_ProductAnchor_Destructor_0();
        }

        /// <summary>
        /// Frees the LongBlock20 record once. The field is cleared before the delete, so a later
        /// call finds null.
        /// </summary>
        private unsafe void EXP_ProductAnchor_Destructor_0()
        {
            global::NativeLayouts.LongBlock20* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock20));
            }
        }
    }

    public partial class NativeWallBase
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock68 record through this method. The null check keeps
        /// a second call harmless.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock68* instance = this.m_Instance;
            if (instance != null)
            {
                // Cleared before the delete so a re-entrant or repeated call cannot free the block
                // twice.
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock68));
            }
        }
    }

    public partial class ProductRecord
    {
        private void EXP_ProductRecord_Delete_0()
        {
            this.EXP_ProductRecord_Destructor_0();
        }

        /// <summary>
        /// The single release point for the NativeRecord095 record. EXP_ProductRecord_Delete_0
        /// forwards here.
        /// </summary>
        private unsafe void EXP_ProductRecord_Destructor_0()
        {
            global::NativeLayouts.NativeRecord095* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord095));
            }
        }
    }

    public partial class MepFixtureWrapper
    {
        private void ahkh()
        {
            this.ahki();
        }

        /// <summary>
        /// Frees the LongBlock02 record once. ahkh forwards here, and a null field means it is
        /// already released.
        /// </summary>
        private unsafe void ahki()
        {
            global::NativeLayouts.LongBlock02* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock02));
            }
        }
    }

    public partial class ProductEnvelope
    {
        private void EXP_ProductEnvelope_Delete_0()
        {
            this.EXP_ProductEnvelope_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord113 record once. A second call returns at the null check.
        /// </summary>
        private unsafe void EXP_ProductEnvelope_Destructor_0()
        {
            global::NativeLayouts.NativeRecord113* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord113));
            }
        }
    }

    public partial class MepSilencerWrapper
    {
        private void ahlc()
        {
            this.ahld();
        }

        /// <summary>
        /// Frees the NativeRecord116 record once. ahlc forwards here.
        /// </summary>
        private unsafe void ahld()
        {
            global::NativeLayouts.NativeRecord116* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord116));
            }
        }
    }

    public partial class NativeShadingDeviceBase
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the NativeRecord079 record here. A second call finds null and
        /// returns.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.NativeRecord079* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord079));
            }
        }
    }

    public partial class ProductBinding2
    {
        private void EXP_ProductBinding2_Delete_0()
        {
            this.EXP_ProductBinding2_Destructor_0();
        }

        /// <summary>
        /// The release point for the LongBlock12 record. The delete size must stay tied to the
        /// LongBlock12 type.
        /// </summary>
        private unsafe void EXP_ProductBinding2_Destructor_0()
        {
            global::NativeLayouts.LongBlock12* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock12));
            }
        }
    }

    public partial class ProductReference
    {
        private void EXP_ProductReference_Delete_0()
        {
            this.EXP_ProductReference_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord066 record once. The explicit path forwards here.
        /// </summary>
        private unsafe void EXP_ProductReference_Destructor_0()
        {
            global::NativeLayouts.NativeRecord066* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord066));
            }
        }
    }

    public partial class NativeUnitHandle
    {
        private void ahlu()
        {
            this.ahlv();
        }

        /// <summary>
        /// Frees the NativeRecord013 record once. ahlu forwards here, and null means it is already
        /// freed.
        /// </summary>
        private unsafe void ahlv()
        {
            global::NativeLayouts.NativeRecord013* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord013));
            }
        }
    }

    public partial class ProductSlot
    {
        private void EXP_ProductSlot_Delete_0()
        {
            this.EXP_ProductSlot_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord092 record once. A repeated call returns at the null check.
        /// </summary>
        private unsafe void EXP_ProductSlot_Destructor_0()
        {
            global::NativeLayouts.NativeRecord092* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord092));
            }
        }
    }

    public partial class MepSanitaryWrapper
    {
        private void ahkq()
        {
            this.ahkr();
        }

        /// <summary>
        /// Frees the LongBlock11 record once. ahkq forwards here.
        /// </summary>
        private unsafe void ahkr()
        {
            global::NativeLayouts.LongBlock11* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock11));
            }
        }
    }

    public partial class ModelBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// FinalizeInstance frees the NativeRecord011 record once. DestroyInstance only forwards to
        /// it, so both paths share this null check.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord011* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord011));
            }
        }
    }

    public partial class ProfileBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord012 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord012* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord012));
            }
        }
    }

    public partial class PlacementBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord042 record once. A second call sees null and returns.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord042* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord042));
            }
        }
    }

    public partial class ReferenceBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord060 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord060* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord060));
            }
        }
    }

    public partial class SurfaceBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord054 record once. A null field means it is already released.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord054* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord054));
            }
        }
    }

    public partial class IfcPropertySet
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord063 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord063* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord063));
            }
        }
    }

    public partial class SolidBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord032 record once. The field is cleared before the delete.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord032* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord032));
            }
        }
    }

    public partial class ShellBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord058 record once. A repeated call returns at the null check.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord058* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord058));
            }
        }
    }

    public partial class ProductElementBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord090 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord090* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord090));
            }
        }
    }

    public partial class ProductBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the LongBlock36 record once. The delete size follows the LongBlock36 type.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.LongBlock36* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock36));
            }
        }
    }

    public partial class ColorBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord074 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord074* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord074));
            }
        }
    }

    public partial class IfcShapeRepresentation
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord080 record once. A second call finds null.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord080* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord080));
            }
        }
    }

    public partial class ExtentBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord084 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord084* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord084));
            }
        }
    }

    public partial class LabelBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord083 record once. A null field means it is already freed.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord083* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord083));
            }
        }
    }

    public partial class TransformBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord075 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord075* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord075));
            }
        }
    }

    public partial class UnitBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord020 record once. A repeated call returns at the null check.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord020* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord020));
            }
        }
    }

    public partial class IfcPostalAddress
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord056 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord056* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord056));
            }
        }
    }

    public partial class ValueBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord007 record once. The field is cleared before the delete.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord007* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord007));
            }
        }
    }

    public partial class ListBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord009 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord009* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord009));
            }
        }
    }

    public partial class SetBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord053 record once. A second call finds null.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord053* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord053));
            }
        }
    }

    public partial class IfcPerson
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord052 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord052* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord052));
            }
        }
    }

    public partial class IfcOrganization
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord050 record once. A null field means it is already released.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord050* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord050));
            }
        }
    }

    public partial class IfcGeometricRepresentationContext
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord036 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord036* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord036));
            }
        }
    }

    public partial class ElementBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the LongBlock52 record once. A repeated call returns at the null check.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.LongBlock52* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock52));
            }
        }
    }

    public partial class FoundationBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the LongBlock53 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.LongBlock53* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock53));
            }
        }
    }

    public partial class ProxyBinding
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord015 record once. The field is cleared before the delete.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord015* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord015));
            }
        }
    }

    public partial class NativeCrsHandle
    {
        private void ahmg()
        {
            this.ahmh();
        }

        /// <summary>
        /// Frees the NativeRecord051 record once. ahmg forwards here.
        /// </summary>
        private unsafe void ahmh()
        {
            global::NativeLayouts.NativeRecord051* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord051));
            }
        }
    }

    public partial class IfcBuildingSystem
    {
        private void EXP_IfcBuildingSystem_Delete_0()
        {
            this.EXP_IfcBuildingSystem_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord016 record once. EXP_IfcBuildingSystem_Delete_0 forwards here.
        /// </summary>
        private unsafe void EXP_IfcBuildingSystem_Destructor_0()
        {
            global::NativeLayouts.NativeRecord016* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord016));
            }
        }
    }

    public partial class NativeReinforcingMeshBase
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock64 record here. The null check makes a second call
        /// a no-op.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock64* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock64));
            }
        }
    }

    public partial class MepOutletWrapper
    {
        private void ahkn()
        {
            this.ahko();
        }

        /// <summary>
        /// Frees the LongBlock05 record once. ahkn forwards here.
        /// </summary>
        private unsafe void ahko()
        {
            global::NativeLayouts.LongBlock05* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock05));
            }
        }
    }

    public partial class NativeSlabBase
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock65 record here. A repeated call sees null.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock65* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock65));
            }
        }
    }

    public partial class IfcDistributionPort
    {
        private void EXP_IfcDistributionPort_Delete_0()
        {
            this.EXP_IfcDistributionPort_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord030 record once. The explicit path forwards here.
        /// </summary>
        private unsafe void EXP_IfcDistributionPort_Destructor_0()
        {
            global::NativeLayouts.NativeRecord030* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord030));
            }
        }
    }

    public partial class NativeExponentHandle
    {
        private void ahly()
        {
            this.ahlz();
        }

        /// <summary>
        /// Frees the NativeRecord028 record once. ahly forwards here.
        /// </summary>
        private unsafe void ahlz()
        {
            global::NativeLayouts.NativeRecord028* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord028));
            }
        }
    }

    public partial class ProductToken
    {
        private void EXP_ProductToken_Delete_0()
        {
            this.EXP_ProductToken_Destructor_0();
        }

        /// <summary>
        /// Frees the LongBlock09 record once. A second call returns at the null check.
        /// </summary>
        private unsafe void EXP_ProductToken_Destructor_0()
        {
            global::NativeLayouts.LongBlock09* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock09));
            }
        }
    }

    public partial class ProductAssembly
    {
        private void EXP_ProductAssembly_Delete_0()
        {
            this.EXP_ProductAssembly_Destructor_0();
        }

        /// <summary>
        /// Frees the LongBlock57 record once. The explicit path forwards here.
        /// </summary>
        private unsafe void EXP_ProductAssembly_Destructor_0()
        {
            global::NativeLayouts.LongBlock57* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock57));
            }
        }
    }

    public partial class IfcDistributionSystem
    {
        private void EXP_IfcDistributionSystem_Delete_0()
        {
            this.EXP_IfcDistributionSystem_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord031 record once. A null field means it is already freed.
        /// </summary>
        private unsafe void EXP_IfcDistributionSystem_Destructor_0()
        {
            global::NativeLayouts.NativeRecord031* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord031));
            }
        }
    }

    public partial class NativeHandleBase
    {
        private void ahlo()
        {
            this.ahlp();
        }

        /// <summary>
        /// Frees the NativeRecord038 record once. ahlo forwards here.
        /// </summary>
        private unsafe void ahlp()
        {
            global::NativeLayouts.NativeRecord038* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord038));
            }
        }
    }

    public partial class IfcProjectedCRS
    {
        private void ahmc()
        {
            this.ahmd();
        }

        /// <summary>
        /// Frees the NativeRecord059 record once. ahmc forwards here.
        /// </summary>
        private unsafe void ahmd()
        {
            global::NativeLayouts.NativeRecord059* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord059));
            }
        }
    }

    public partial class ProductDescriptor
    {
        private void EXP_ProductDescriptor_Delete_0()
        {
            this.EXP_ProductDescriptor_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord098 record once. The explicit path forwards here.
        /// </summary>
        private unsafe void EXP_ProductDescriptor_Destructor_0()
        {
            global::NativeLayouts.NativeRecord098* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord098));
            }
        }
    }

    public partial class NativePrefixHandle
    {
        private void ahlw()
        {
            this.ahlx();
        }

        /// <summary>
        /// Frees the NativeRecord022 record once. ahlw forwards here.
        /// </summary>
        private unsafe void ahlx()
        {
            global::NativeLayouts.NativeRecord022* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord022));
            }
        }
    }

    public partial class ProductSocket
    {
        private void EXP_ProductSocket_Delete_0()
        {
            this.EXP_ProductSocket_Destructor_0();
        }

        /// <summary>
        /// Frees the LongBlock56 record once. A repeated call sees null.
        /// </summary>
        private unsafe void EXP_ProductSocket_Destructor_0()
        {
            global::NativeLayouts.LongBlock56* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock56));
            }
        }
    }

    public partial class ProductMarker
    {
        private void EXP_ProductMarker_Delete_0()
        {
            this.EXP_ProductMarker_Destructor_0();
        }

        /// <summary>
        /// Frees the LongBlock55 record once. The explicit path forwards here.
        /// </summary>
        private unsafe void EXP_ProductMarker_Destructor_0()
        {
            global::NativeLayouts.LongBlock55* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock55));
            }
        }
    }

    public partial class IfcGroup
    {
        private void EXP_IfcGroup_Delete_0()
        {
            this.EXP_IfcGroup_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord039 record once. EXP_IfcGroup_Delete_0 forwards here.
        /// </summary>
        private unsafe void EXP_IfcGroup_Destructor_0()
        {
            global::NativeLayouts.NativeRecord039* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord039));
            }
        }
    }

    public partial class NativeTendonBase
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock66 record here. A second call is a no-op.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock66* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock66));
            }
        }
    }

    public partial class MepWasteWrapper
    {
        private void ahkz()
        {
            this.ahla();
        }

        /// <summary>
        /// Frees the LongBlock23 record once. ahkz forwards here.
        /// </summary>
        private unsafe void ahla()
        {
            global::NativeLayouts.LongBlock23* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock23));
            }
        }
    }

    public partial class ProductTerminal
    {
        private void EXP_ProductTerminal_Delete_0()
        {
            this.EXP_ProductTerminal_Destructor_0();
        }

        /// <summary>
        /// Frees the LongBlock54 record once. The explicit path forwards here.
        /// </summary>
        private unsafe void EXP_ProductTerminal_Destructor_0()
        {
            global::NativeLayouts.LongBlock54* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock54));
            }
        }
    }

    public partial class StructuralPileWrapper
    {
        private void ahmi()
        {
            this.ahmj();
        }

        /// <summary>
        /// Frees the LongBlock61 record once. ahmi forwards here.
        /// </summary>
        private unsafe void ahmj()
        {
            global::NativeLayouts.LongBlock61* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock61));
            }
        }
    }

    public partial class StructuralRebarWrapper
    {
        private void ahmo()
        {
            this.ahmp();
        }

        /// <summary>
        /// Frees the LongBlock63 record once. ahmo forwards here.
        /// </summary>
        private unsafe void ahmp()
        {
            global::NativeLayouts.LongBlock63* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock63));
            }
        }
    }

    public partial class ProductCursor
    {
        private void EXP_ProductCursor_Delete_0()
        {
            this.EXP_ProductCursor_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord109 record once. A null field means it is already released.
        /// </summary>
        private unsafe void EXP_ProductCursor_Destructor_0()
        {
            global::NativeLayouts.NativeRecord109* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord109));
            }
        }
    }

    public partial class MepStackWrapper
    {
        private void ahkw()
        {
            this.ahkx();
        }

        /// <summary>
        /// Frees the LongBlock15 record once. ahkw forwards here.
        /// </summary>
        private unsafe void ahkx()
        {
            global::NativeLayouts.LongBlock15* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock15));
            }
        }
    }

    public partial class IfcGrid
    {
        private void ahlq()
        {
            this.ahlr();
        }

        /// <summary>
        /// Frees the NativeRecord037 record once. ahlq forwards here.
        /// </summary>
        private unsafe void ahlr()
        {
            global::NativeLayouts.NativeRecord037* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord037));
            }
        }
    }

    public partial class NativeTendonAnchorBase
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock67 record here. The null check guards a second
        /// call.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock67* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock67));
            }
        }
    }

    public partial class IfcSystem
    {
        private void EXP_IfcSystem_Delete_0()
        {
            this.EXP_IfcSystem_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord087 record once. EXP_IfcSystem_Delete_0 forwards here.
        /// </summary>
        private unsafe void EXP_IfcSystem_Destructor_0()
        {
            global::NativeLayouts.NativeRecord087* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord087));
            }
        }
    }

    public partial class MepDeviceWrapper
    {
        private void ahkk()
        {
            this.ahkl();
        }

        /// <summary>
        /// Frees the LongBlock03 record once. ahkk forwards here.
        /// </summary>
        private unsafe void ahkl()
        {
            global::NativeLayouts.LongBlock03* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock03));
            }
        }
    }

    public partial class MepFilterWrapper
    {
        private void ahlf()
        {
            this.ahlg();
        }

        /// <summary>
        /// Frees the NativeRecord127 record once. ahlf forwards here.
        /// </summary>
        private unsafe void ahlg()
        {
            global::NativeLayouts.NativeRecord127* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord127));
            }
        }
    }

    public partial class ProductPointer
    {
        private void EXP_ProductPointer_Delete_0()
        {
            this.EXP_ProductPointer_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord129 record once. The explicit path forwards here.
        /// </summary>
        private unsafe void EXP_ProductPointer_Destructor_0()
        {
            global::NativeLayouts.NativeRecord129* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord129));
            }
        }
    }

    public partial class ProductCarrier
    {
        private void EXP_ProductCarrier_Delete_0()
        {
            this.EXP_ProductCarrier_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord024 record once. A repeated call sees null.
        /// </summary>
        private unsafe void EXP_ProductCarrier_Destructor_0()
        {
            global::NativeLayouts.NativeRecord024* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord024));
            }
        }
    }

    public partial class MepHeaterWrapper
    {
        private void ahkt()
        {
            this.ahku();
        }

        /// <summary>
        /// Frees the LongBlock14 record once. ahkt forwards here.
        /// </summary>
        private unsafe void ahku()
        {
            global::NativeLayouts.LongBlock14* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock14));
            }
        }
    }

    public partial class StructuralPlateWrapper
    {
        private void ahml()
        {
            this.ahmm();
        }

        /// <summary>
        /// Frees the LongBlock62 record once. ahml forwards here.
        /// </summary>
        private unsafe void ahmm()
        {
            global::NativeLayouts.LongBlock62* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock62));
            }
        }
    }

    public partial class ManagedInstanceHandle
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord017 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord017* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord017));
            }
        }
    }

    public partial class ManagedInstanceHandleB
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord029 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord029* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord029));
            }
        }
    }

    public partial class ManagedInstanceHandleC
    {
        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// Frees the NativeRecord010 record once. DestroyInstance forwards here.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            global::NativeLayouts.NativeRecord010* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord010));
            }
        }
    }

    public partial class NativeSectionHandle
    {
        private void ahma()
        {
            this.ahmb();
        }

        /// <summary>
        /// Frees the NativeRecord088 record once. ahma forwards here.
        /// </summary>
        private unsafe void ahmb()
        {
            global::NativeLayouts.NativeRecord088* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord088));
            }
        }
    }

    public partial class NativeWindowBase
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock69 record here. A second call is a no-op.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock69* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock69));
            }
        }
    }

    public partial class MepInterceptorWrapper
    {
        private void ahli()
        {
            this.ahlj();
        }

        /// <summary>
        /// Frees the NativeRecord133 record once. ahli forwards here.
        /// </summary>
        private unsafe void ahlj()
        {
            global::NativeLayouts.NativeRecord133* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord133));
            }
        }
    }

    public partial class ProductLink
    {
        private void EXP_ProductLink_Delete_0()
        {
            this.EXP_ProductLink_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord096 record once. The explicit path forwards here.
        /// </summary>
        private unsafe void EXP_ProductLink_Destructor_0()
        {
            global::NativeLayouts.NativeRecord096* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord096));
            }
        }
    }

    public partial class ProductIndex
    {
        private void EXP_ProductIndex_Delete_0()
        {
            this.EXP_ProductIndex_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord104 record once. A null field means it is already freed.
        /// </summary>
        private unsafe void EXP_ProductIndex_Destructor_0()
        {
            global::NativeLayouts.NativeRecord104* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord104));
            }
        }
    }

    public partial class NativeElementTypeBase
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the NativeRecord033 record here. The null check guards a second
        /// call.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.NativeRecord033* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord033));
            }
        }
    }

    public partial class IfcZone
    {
        private void EXP_IfcZone_Delete_0()
        {
            this.EXP_IfcZone_Destructor_0();
        }

        /// <summary>
        /// Frees the NativeRecord091 record once. EXP_IfcZone_Delete_0 forwards here.
        /// </summary>
        private unsafe void EXP_IfcZone_Destructor_0()
        {
            global::NativeLayouts.NativeRecord091* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.NativeRecord091));
            }
        }
    }
}

namespace IfcExportSDK.CLI.Spatial
{
    public partial class IfcProject
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock46 record here. A repeated call sees null.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock46* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock46));
            }
        }
    }

    public partial class IfcSpace
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock50 record here. A second call is a no-op.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock50* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock50));
            }
        }
    }

    public partial class IfcRelSpaceBoundary
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock48 record here. The null check guards a repeat.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock48* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock48));
            }
        }
    }

    public partial class IfcBuildingStorey
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock45 record here. A repeated call sees null.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock45* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock45));
            }
        }
    }

    public partial class IfcSpatialZone
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock51 record here. A second call is a no-op.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock51* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock51));
            }
        }
    }

    public partial class IfcSite
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock49 record here. The null check guards a repeat.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock49* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock49));
            }
        }
    }

    public partial class IfcBuilding
    {
        private void ReleaseManaged()
        {
            // The wrapper keeps no managed state beside the record; Dispose(bool) frees the record through ReleaseNative.
        }

        /// <summary>
        /// Both Dispose paths free the LongBlock44 record here. A repeated call sees null.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::NativeLayouts.LongBlock44* instance = this.m_Instance;
            if (instance != null)
            {
                this.m_Instance = null;
                Module1.delete(instance, (ulong)sizeof(global::NativeLayouts.LongBlock44));
            }
        }
    }
}

namespace IfcExportSDK.CLI.IfcUnit
{
    public partial class DimensionalExponents
    {
        /// <summary>
        /// Explicit path. It forwards to ahlt, like the other wrappers.
        /// </summary>
        private void ahls()
        {
            this.ahlt();
        }

        /// <summary>
        /// The same once-only release as the other wrappers, but over m_pPtr and a
        /// DimensionalExponents block from the IfcExportSDK.IfcUnit namespace.
        /// </summary>
        private unsafe void ahlt()
        {
            global::IfcExportSDK.IfcUnit.DimensionalExponents* instance = this.m_pPtr;
            if (instance != null)
            {
                // Nulled first so a repeated call from either path does nothing.
                this.m_pPtr = null;
                // The size here is a literal 40, not sizeof. It has to stay equal to the byte size
                // this block was allocated with, so any change to the DimensionalExponents layout
                // means checking this number.
                Module1.delete(instance, 40UL);
            }
        }
    }
}
