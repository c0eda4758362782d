// Native type layouts and enums of the IFC export SDK that the wrappers pass by pointer or convert to and from.
// The native SDK is not on this machine.
#pragma warning disable CS0169, CS0649

namespace IfcAlignmentHorizontalSegment
{
    /// <summary>
    /// Every struct in this file declares no fields, so sizeof, Unsafe.SizeOf and Marshal.SizeOf
    /// all give 1 for it. Use these types only as pointer targets handed between wrappers; a value
    /// of one carries no native data. Fields filled only through pointers from native code are
    /// never assigned or read in C#, which warnings CS0169 and CS0649 would report. Data is a
    /// common name, so code that also imports another namespace with a Data type must qualify this
    /// one or get an ambiguity error.
    /// </summary>
    public struct Data
    {
    }
}

namespace IfcExportSDK
{
    /// <summary>
    /// T* arithmetic steps by sizeof(T), which is 1 here, so p + 3 on a Face3D* moves 3 bytes and
    /// stackalloc Face3D[4] reserves 4 bytes. Neither walks native arrays of this type; do not
    /// index through these pointers.
    /// </summary>
    public struct Face3D
    {
    }
    public struct IfcActorRole
    {
    }
    public struct IfcApplication
    {
    }
    public struct IfcAxis1Placement
    {
    }
    public struct IfcAxis2Placement2D
    {
    }
    public struct IfcAxis2Placement3D
    {
    }
    public struct IfcBaseUnit
    {
    }
    public struct IfcBoundedSurface
    {
    }
    public struct IfcBuildingElementProxy
    {
    }
    /// <summary>
    /// Every enum in this file has no named members and keeps the default underlying type int, so
    /// it is 4 bytes wide in signatures. Any int casts to it without error. Enum.IsDefined is false
    /// for every value, ToString gives the plain number (casting 3 gives "3"), and default is 0.
    /// Changing the underlying type changes the width passed to native code.
    /// </summary>
    public enum IfcBuildingElementProxyTypeEnum
    {
    }
    public struct IfcBuildingSystem
    {
    }
    public enum IfcBuildingSystemTypeEnum
    {
    }
    public struct IfcCartesianPoint
    {
    }
    public struct IfcCartesianTransformationOperator3D
    {
    }
    public struct IfcCartesianTransformationOperator3DnonUniform
    {
    }
    public struct IfcClosedShell
    {
    }
    public struct IfcContext
    {
    }
    public struct IfcConversionBasedUnit
    {
    }
    public struct IfcCoordinateOperation
    {
    }
    public struct IfcCovering
    {
    }
    public enum IfcCoveringTypeEnum
    {
    }
    public struct IfcCurve
    {
    }
    public struct IfcCurveBoundedPlane
    {
    }
    public struct IfcDerivedUnit
    {
    }
    public struct IfcDerivedUnitElement
    {
    }
    public struct IfcDirection
    {
    }
    public struct IfcDistributionPort
    {
    }
    public enum IfcDistributionPortTypeEnum
    {
    }
    public struct IfcDistributionSystem
    {
    }
    public enum IfcDistributionSystemEnum
    {
    }
    public struct IfcElementQuantity
    {
    }
    public struct IfcElementType
    {
    }
    public struct IfcElementarySurface
    {
    }
    public struct IfcExtrudedAreaSolid
    {
    }
    public struct IfcGeometricCurveSet
    {
    }
    public struct IfcGeometricRepresentationContext
    {
    }
    public struct IfcGeometricRepresentationItem
    {
    }
    public struct IfcGrid
    {
    }
    public struct IfcGridAxis
    {
    }
    public enum IfcGridTypeEnum
    {
    }
    public struct IfcGroup
    {
    }
    public struct IfcHalfSpaceSolid
    {
    }
    public struct IfcLine
    {
    }
    public struct IfcLocalPlacement
    {
    }
    public struct IfcMapConversion
    {
    }
    public struct IfcMappedItem
    {
    }
    public struct IfcNamedUnit
    {
    }
    public struct IfcObjectPlacement
    {
    }
    public struct IfcOpenShell
    {
    }
    public struct IfcOpeningElement
    {
    }
    public struct IfcOrganization
    {
    }
    public struct IfcOwnerHistory
    {
    }
    public struct IfcPerson
    {
    }
    public struct IfcPersonAndOrganization
    {
    }
    public struct IfcPhysicalQuantity
    {
    }
    public struct IfcPhysicalSimpleQuantity
    {
    }
    public struct IfcPlane
    {
    }
    public struct IfcPort
    {
    }
    public struct IfcPositioningElement
    {
    }
    public struct IfcPostalAddress
    {
    }
    public struct IfcProduct
    {
    }
    public struct IfcProductDefinitionShape
    {
    }
    public struct IfcProductRepresentation
    {
    }
    public struct IfcProjectedCRS
    {
    }
    public struct IfcProperty
    {
    }
    public struct IfcPropertyBoundedValue
    {
    }
    public struct IfcPropertyDefinition
    {
    }
    public struct IfcPropertyListValue
    {
    }
    public struct IfcPropertySet
    {
    }
    public struct IfcPropertySetDefinition
    {
    }
    public struct IfcPropertySingleValue
    {
    }
    public struct IfcPropertyTableValue
    {
    }
    public struct IfcProvisionForSpace
    {
    }
    public struct IfcProvisionForVoid
    {
    }
    public struct IfcQuantityArea
    {
    }
    public struct IfcQuantityCount
    {
    }
    public struct IfcQuantityLength
    {
    }
    public struct IfcQuantityTime
    {
    }
    public struct IfcQuantityVolume
    {
    }
    public struct IfcQuantityWeight
    {
    }
    public struct IfcRepresentationItem
    {
    }
    public struct IfcRepresentationMap
    {
    }
    public struct IfcRevolvedAreaSolid
    {
    }
    /// <summary>
    /// C# structs cannot inherit, so IfcRoot, IfcProduct, IfcWall and the other types here share no
    /// base type and have no conversions between them. Turning a pointer of one into a pointer of
    /// another always needs an explicit cast, and the compiler checks nothing about it.
    /// </summary>
    public struct IfcRoot
    {
    }
    public struct IfcSIUnit
    {
    }
    public struct IfcShadingDevice
    {
    }
    public enum IfcShadingDeviceTypeEnum
    {
    }
    public struct IfcSimpleProperty
    {
    }
    public struct IfcSolidModel
    {
    }
    public struct IfcSurface
    {
    }
    public struct IfcSurfaceOfLinearExtrusion
    {
    }
    public struct IfcSurfaceStyle
    {
    }
    public struct IfcSurfaceStyleRendering
    {
    }
    public struct IfcSweptDiskSolid
    {
    }
    public struct IfcSweptSurface
    {
    }
    public struct IfcUnitAssignment
    {
    }
    public struct IfcVector
    {
    }
    public struct IfcVirtualElement
    {
    }
    public struct IfcZone
    {
    }
    public struct IndexedPoint
    {
    }
}

namespace IfcExportSDK.IfcUnit
{
    /// <summary>
    /// IfcUnit is a namespace inside IfcExportSDK, so a type named IfcUnit declared directly in
    /// IfcExportSDK would not compile. Code in IfcExportSDK reaches these members as
    /// IfcUnit.DimensionalExponents and IfcUnit.Prefix.
    /// </summary>
    public struct DimensionalExponents
    {
    }
    public enum Prefix
    {
    }
}

namespace IfcExportSDK.IfcView
{
    /// <summary>
    /// IFC2X3, IFC4 and IFC4X3 are three unrelated enum types. A value of one must be cast to pass
    /// as another, and the compiler does no range check when it does.
    /// </summary>
    public enum IFC2X3
    {
    }
    public enum IFC4
    {
    }
    public enum IFC4X3
    {
    }
}

namespace IfcExportSDK.MEP
{
    public struct IfcActuator
    {
    }
    public enum IfcActuatorTypeEnum
    {
    }
    public struct IfcAirTerminal
    {
    }
    public struct IfcAirTerminalBox
    {
    }
    public struct IfcAirToAirHeatRecovery
    {
    }
    public enum IfcAirToAirHeatRecoveryTypeEnum
    {
    }
    public struct IfcAlarm
    {
    }
    public enum IfcAlarmTypeEnum
    {
    }
    public struct IfcAudioVisualAppliance
    {
    }
    public struct IfcBoiler
    {
    }
    public enum IfcBoilerTypeEnum
    {
    }
    public struct IfcBurner
    {
    }
    public enum IfcBurnerTypeEnum
    {
    }
    public struct IfcCableCarrierFitting
    {
    }
    public struct IfcCableCarrierSegment
    {
    }
    public struct IfcCableFitting
    {
    }
    public struct IfcCableSegment
    {
    }
    public struct IfcChiller
    {
    }
    public struct IfcCoil
    {
    }
    public struct IfcCommunicationsAppliance
    {
    }
    public struct IfcCompressor
    {
    }
    public struct IfcCondenser
    {
    }
    public struct IfcController
    {
    }
    public enum IfcControllerTypeEnum
    {
    }
    public struct IfcCooledBeam
    {
    }
    public struct IfcCoolingTower
    {
    }
    public struct IfcDamper
    {
    }
    public struct IfcDistributionChamberElement
    {
    }
    public enum IfcDistributionChamberElementTypeEnum
    {
    }
    public struct IfcDuctFitting
    {
    }
    public struct IfcDuctSegment
    {
    }
    public struct IfcDuctSilencer
    {
    }
    public enum IfcDuctSilencerTypeEnum
    {
    }
    public struct IfcElectricAppliance
    {
    }
    public struct IfcElectricDistributionBoard
    {
    }
    public struct IfcElectricFlowStorageDevice
    {
    }
    public struct IfcElectricGenerator
    {
    }
    public struct IfcElectricMotor
    {
    }
    public struct IfcElectricTimeControl
    {
    }
    public struct IfcEngine
    {
    }
    public struct IfcEvaporativeCooler
    {
    }
    public struct IfcEvaporator
    {
    }
    public struct IfcFan
    {
    }
    public enum IfcFilterTypeEnum
    {
    }
    public enum IfcFlowInstrumentTypeEnum
    {
    }
    public enum IfcInterceptorTypeEnum
    {
    }
    public enum IfcLightFixtureTypeEnum
    {
    }
    public enum IfcMedicalDeviceTypeEnum
    {
    }
    public enum IfcOutletTypeEnum
    {
    }
    public enum IfcProtectiveDeviceTrippingUnitTypeEnum
    {
    }
    public enum IfcSanitaryTerminalTypeEnum
    {
    }
    public enum IfcSensorTypeEnum
    {
    }
    public enum IfcSpaceHeaterTypeEnum
    {
    }
    public enum IfcStackTerminalTypeEnum
    {
    }
    public enum IfcUnitaryControlElementTypeEnum
    {
    }
    public enum IfcWasteTerminalTypeEnum
    {
    }
    /// <summary>
    /// TypeObject is an enum, not a struct, so it crosses to native code as a 4-byte int value
    /// rather than by pointer.
    /// </summary>
    public enum TypeObject
    {
    }
}

namespace IfcExportSDK.Profile
{
    public struct IfcArbitraryClosedProfileDef
    {
    }
    public struct IfcArbitraryOpenProfileDef
    {
    }
    public struct IfcArbitraryProfileDefWithVoids
    {
    }
    public struct IfcAsymmetricIShapeProfileDef
    {
    }
    public struct IfcCShapeProfileDef
    {
    }
    public struct IfcCircleHollowProfileDef
    {
    }
    public struct IfcCircleProfileDef
    {
    }
    public struct IfcCompositeProfileDef
    {
    }
    public struct IfcEllipseProfileDef
    {
    }
    public struct IfcIShapeProfileDef
    {
    }
    public struct IfcLShapeProfileDef
    {
    }
    public struct IfcParameterizedProfileDef
    {
    }
    public struct IfcRectangleHollowProfileDef
    {
    }
    public struct IfcRectangleProfileDef
    {
    }
    public struct IfcRoundedRectangleProfileDef
    {
    }
    public struct IfcTShapeProfileDef
    {
    }
    public struct IfcTrapeziumProfileDef
    {
    }
    public struct IfcUShapeProfileDef
    {
    }
    public struct IfcZShapeProfileDef
    {
    }
}

namespace IfcExportSDK.Spatial
{
    public struct IfcBuilding
    {
    }
    public struct IfcBuildingStorey
    {
    }
    public struct IfcProject
    {
    }
    public struct IfcRelSpaceBoundary
    {
        /// <summary>
        /// A nested enum is not an instance member, so it adds nothing to the size of
        /// IfcRelSpaceBoundary. Outside the struct it is named
        /// IfcRelSpaceBoundary.IfcInternalOrExternalEnum.
        /// </summary>
        public enum IfcInternalOrExternalEnum
        {
        }
    }
    /// <summary>
    /// IfcRelSpaceBoundary1stLevel is a separate struct with no relation to IfcRelSpaceBoundary in
    /// C#. A pointer to one must be cast explicitly to be used as the other.
    /// </summary>
    public struct IfcRelSpaceBoundary1stLevel
    {
    }
    public struct IfcSite
    {
    }
    public struct IfcSpace
    {
    }
    public enum IfcSpaceTypeEnum
    {
    }
    public struct IfcSpatialZone
    {
    }
    public enum IfcSpatialZoneTypeEnum
    {
    }
}

namespace IfcExportSDK.Structural
{
    public enum IfcAssemblyPlaceEnum
    {
    }
    public struct IfcBeam
    {
    }
    public enum IfcBeamTypeEnum
    {
    }
    public struct IfcCaissonFoundation
    {
    }
    public enum IfcCaissonFoundationTypeEnum
    {
    }
    public struct IfcColumn
    {
    }
    public enum IfcColumnTypeEnum
    {
    }
    public struct IfcDiscreteAccessory
    {
    }
    public enum IfcDiscreteAccessoryTypeEnum
    {
    }
    public struct IfcDoor
    {
    }
    public enum IfcDoorTypeEnum
    {
    }
    public enum IfcDoorTypeOperationEnum
    {
    }
    public struct IfcElementAssembly
    {
    }
    public enum IfcElementAssemblyTypeEnum
    {
    }
    public struct IfcFastener
    {
    }
    public struct IfcFooting
    {
    }
    public enum IfcFootingTypeEnum
    {
    }
    public struct IfcMechanicalFastener
    {
    }
    public struct IfcPile
    {
    }
    public enum IfcPileTypeEnum
    {
    }
    public struct IfcPlate
    {
    }
    public enum IfcPlateTypeEnum
    {
    }
    public struct IfcReinforcingBar
    {
    }
    public enum IfcReinforcingBarTypeEnum
    {
    }
    public struct IfcReinforcingMesh
    {
    }
    public enum IfcReinforcingMeshTypeEnum
    {
    }
    public struct IfcSlab
    {
    }
    public enum IfcSlabTypeEnum
    {
    }
    public struct IfcTendon
    {
    }
    public struct IfcTendonAnchor
    {
    }
    public enum IfcTendonAnchorTypeEnum
    {
    }
    public enum IfcTendonTypeEnum
    {
    }
    public struct IfcWall
    {
    }
    public enum IfcWallTypeEnum
    {
    }
    public struct IfcWindow
    {
    }
    public enum IfcWindowTypeEnum
    {
    }
    public enum IfcWindowTypePartitioningEnum
    {
    }
}

namespace IfcParser
{
    public struct IfcSelectType
    {
    }
}

namespace NativeLayouts
{
    /// <summary>
    /// Adding a field of reference type to any struct here would make T* a compile error (CS0208),
    /// because pointers need unmanaged types. Keep any added fields unmanaged.
    /// </summary>
    public struct AggregateRef
    {
    }
    public struct AggregateSource
    {
    }
    public struct Allocator136
    {
    }
    public struct Allocator144
    {
    }
    public struct Allocator200
    {
    }
    public struct Allocator216
    {
    }
    public struct Allocator232
    {
    }
    public struct Allocator32
    {
    }
    public struct Allocator40
    {
    }
    public struct Allocator472
    {
    }
    public struct Allocator56
    {
    }
    public struct AllocatorTag
    {
    }
    public struct ArrayRef
    {
    }
    public struct ArraySource
    {
    }
    public struct AsymmetricIShapeProfileHolder
    {
    }
    public struct Block136
    {
    }
    public struct Block144
    {
    }
    public struct Block200
    {
    }
    public struct Block216
    {
    }
    public struct Block232
    {
    }
    public struct Block40
    {
    }
    public struct Block472
    {
    }
    public struct Block56
    {
    }
    public struct CartesianOperatorHandle
    {
    }
    public struct CharBuffer
    {
    }
    public struct CharIteratorBase
    {
    }
    public struct ChunkHandleA
    {
    }
    public struct ChunkHandleB
    {
    }
    public struct ChunkHandleC
    {
    }
    public struct ChunkHandleD
    {
    }
    public struct ChunkHandleE
    {
    }
    public struct ChunkHandleF
    {
    }
    public struct ChunkHandleG
    {
    }
    public struct ChunkHandleH
    {
    }
    public struct ContainerIteratorBase
    {
    }
    public struct ContainerProxy
    {
    }
    public struct CurveBaseA
    {
    }
    public struct CurveBaseB
    {
    }
    public struct CurveBaseC
    {
    }
    public struct CurveBaseD
    {
    }
    public struct ElementAllocator
    {
    }
    public struct ElementIterator
    {
    }
    public struct ElementPointerRange
    {
    }
    public struct ExtendedPropertiesHandle
    {
    }
    public struct IShapeProfileHolder
    {
    }
    public struct IfcBuildingHolder
    {
    }
    public struct IfcCartesianTransformationOperator
    {
    }
    public struct IfcCartesianTransformationOperator2D
    {
    }
    public struct IfcCurveMeasureSelect
    {
    }
    public enum IfcElementCompositionEnum
    {
    }
    /// <summary>
    /// With no fields, the default ValueType.Equals returns true for any two values of this struct
    /// and GetHashCode is the same for all of them. As a dictionary key every instance collides, so
    /// distinguish instances by their pointer.
    /// </summary>
    public struct IfcEnumID
    {
    }
    public struct IfcExtendedProperties
    {
    }
    public struct IfcFilter
    {
    }
    public struct IfcFireSuppressionTerminal
    {
    }
    public struct IfcFlowInstrument
    {
    }
    public struct IfcFlowMeter
    {
    }
    public struct IfcHeatExchanger
    {
    }
    public struct IfcHumidifier
    {
    }
    public struct IfcInterceptor
    {
    }
    public struct IfcJunctionBox
    {
    }
    public struct IfcLamp
    {
    }
    public struct IfcLightFixture
    {
    }
    public struct IfcMaterial
    {
    }
    public struct IfcMaterialDefinition
    {
    }
    public struct IfcMaterialLayer
    {
    }
    public struct IfcMaterialLayerSet
    {
    }
    public struct IfcMaterialProperties
    {
    }
    public struct IfcMedicalDevice
    {
    }
    public struct IfcMotorConnection
    {
    }
    public struct IfcObject
    {
    }
    public struct IfcObjectDefinition
    {
    }
    public struct IfcOutlet
    {
    }
    public struct IfcPipeFitting
    {
    }
    public struct IfcPipeSegment
    {
    }
    public struct IfcProjectHolder
    {
    }
    public struct IfcProtectiveDevice
    {
    }
    public struct IfcProtectiveDeviceTrippingUnit
    {
    }
    public struct IfcPump
    {
    }
    public struct IfcReinforcingBarHolder
    {
    }
    public struct IfcReinforcingMeshHolder
    {
    }
    public struct IfcRevolvedAreaSolidTapered
    {
    }
    public struct IfcSanitaryTerminal
    {
    }
    public struct IfcSensor
    {
    }
    public struct IfcShapeRepresentation
    {
    }
    public struct IfcSiteHolder
    {
    }
    public struct IfcSlabHolder
    {
    }
    public struct IfcSolarDevice
    {
    }
    public struct IfcSpaceBoundaryHolder
    {
    }
    public struct IfcSpaceHeater
    {
    }
    public struct IfcSpaceHolder
    {
    }
    public struct IfcSpatialZoneHolder
    {
    }
    public struct IfcStackTerminal
    {
    }
    public struct IfcStoreyHolder
    {
    }
    public struct IfcSwitchingDevice
    {
    }
    public struct IfcTank
    {
    }
    public struct IfcTendonAnchorHolder
    {
    }
    public struct IfcTendonHolder
    {
    }
    public struct IfcTransformer
    {
    }
    public struct IfcTubeBundle
    {
    }
    public struct IfcUnitaryControlElement
    {
    }
    public struct IfcUnitaryEquipment
    {
    }
    public struct IfcValve
    {
    }
    public struct IfcWallHolder
    {
    }
    public struct IfcWasteTerminal
    {
    }
    public struct IfcWindowHolder
    {
    }
    public struct InstanceReal
    {
    }
    public struct LShapeProfileHolder
    {
    }
    public struct LinkHolder
    {
    }
    public struct ListNodeHandle
    {
    }
    public struct ListSource
    {
    }
    public struct LongBlock01
    {
    }
    public struct LongBlock02
    {
    }
    public struct LongBlock03
    {
    }
    public struct LongBlock04
    {
    }
    public struct LongBlock05
    {
    }
    public struct LongBlock06
    {
    }
    public struct LongBlock07
    {
    }
    public struct LongBlock08
    {
    }
    public struct LongBlock09
    {
    }
    public struct LongBlock10
    {
    }
    public struct LongBlock100
    {
    }
    public struct LongBlock11
    {
    }
    public struct LongBlock12
    {
    }
    public struct LongBlock13
    {
    }
    public struct LongBlock14
    {
    }
    public struct LongBlock15
    {
    }
    public struct LongBlock16
    {
    }
    public struct LongBlock17
    {
    }
    public struct LongBlock18
    {
    }
    public struct LongBlock19
    {
    }
    public struct LongBlock20
    {
    }
    public struct LongBlock21
    {
    }
    public struct LongBlock22
    {
    }
    public struct LongBlock23
    {
    }
    public struct LongBlock24
    {
    }
    public struct LongBlock28
    {
    }
    public struct LongBlock34
    {
    }
    public struct LongBlock35
    {
    }
    public struct LongBlock36
    {
    }
    public struct LongBlock40
    {
    }
    public struct LongBlock42
    {
    }
    public struct LongBlock43
    {
    }
    public struct LongBlock44
    {
    }
    public struct LongBlock45
    {
    }
    public struct LongBlock46
    {
    }
    public struct LongBlock47
    {
    }
    public struct LongBlock48
    {
    }
    public struct LongBlock49
    {
    }
    public struct LongBlock50
    {
    }
    public struct LongBlock51
    {
    }
    public struct LongBlock52
    {
    }
    public struct LongBlock53
    {
    }
    public struct LongBlock54
    {
    }
    public struct LongBlock55
    {
    }
    public struct LongBlock56
    {
    }
    public struct LongBlock57
    {
    }
    public struct LongBlock58
    {
    }
    public struct LongBlock59
    {
    }
    public struct LongBlock60
    {
    }
    public struct LongBlock61
    {
    }
    public struct LongBlock62
    {
    }
    public struct LongBlock63
    {
    }
    public struct LongBlock64
    {
    }
    public struct LongBlock65
    {
    }
    public struct LongBlock66
    {
    }
    public struct LongBlock67
    {
    }
    public struct LongBlock68
    {
    }
    public struct LongBlock69
    {
    }
    public struct LongBlock70
    {
    }
    public struct LongBlock78
    {
    }
    public struct LongBlock79
    {
    }
    public struct LongBlock80
    {
    }
    public struct LongBlock82
    {
    }
    public struct LongBlock84
    {
    }
    public struct LongBlock85
    {
    }
    public struct LongBlock86
    {
    }
    public struct LongBlock87
    {
    }
    public struct LongBlock88
    {
    }
    public struct LongBlock89
    {
    }
    public struct LongBlock90
    {
    }
    public struct LongBlock91
    {
    }
    public struct LongBlock92
    {
    }
    public struct LongBlock93
    {
    }
    public struct LongBlock94
    {
    }
    public struct LongBlock96
    {
    }
    public struct LongBlock98
    {
    }
    public struct MapRef
    {
    }
    public struct MapSource
    {
    }
    public struct MaterialHandle
    {
    }
    public struct MaterialLayerHandle
    {
    }
    public struct MaterialLayerSetHandle
    {
    }
    public struct NativeBlock012
    {
    }
    public struct NativeBlock013
    {
    }
    public struct NativeBlock015
    {
    }
    public struct NativeBlock016
    {
    }
    public struct NativeBlock019
    {
    }
    public struct NativeBlock020
    {
    }
    public struct NativeBlock021
    {
    }
    public struct NativeBlock022
    {
    }
    public struct NativeBlock026
    {
    }
    public struct NativeBlock027
    {
    }
    public struct NativeBlock028
    {
    }
    public struct NativeBlock029
    {
    }
    public struct NativeBlock034
    {
    }
    public struct NativeBlock035
    {
    }
    public struct NativeBlock038
    {
    }
    public struct NativeBlock041
    {
    }
    public struct NativeBlock044
    {
    }
    public struct NativeBlock047
    {
    }
    public struct NativeBlock048
    {
    }
    public struct NativeBlock049
    {
    }
    public struct NativeBlock051
    {
    }
    public struct NativeBlock053
    {
    }
    public struct NativeBlock054
    {
    }
    public struct NativeBlock055
    {
    }
    public struct NativeBlock056
    {
    }
    public struct NativeBlock057
    {
    }
    public struct NativeBlock058
    {
    }
    public struct NativeBlock061
    {
    }
    public struct NativeBlock062
    {
    }
    public struct NativeBlock063
    {
    }
    public struct NativeBlock064
    {
    }
    public struct NativeBlock065
    {
    }
    public struct NativeBlock066
    {
    }
    public struct NativeBlock069
    {
    }
    public struct NativeBlock071
    {
    }
    public struct NativeBlock072
    {
    }
    public struct NativeBlock075
    {
    }
    public struct NativeBlock079
    {
    }
    public struct NativeBlock081
    {
    }
    public struct NativeBlock082
    {
    }
    public struct NativeIteratorResult
    {
    }
    public struct NativeIteratorResultAlt
    {
    }
    public struct NativeLocaleRef
    {
    }
    public struct NativeRangeSource
    {
    }
    public struct NativeRangeSourceAlt
    {
    }
    public struct NativeRecord002
    {
    }
    public struct NativeRecord003
    {
    }
    public struct NativeRecord004
    {
    }
    public struct NativeRecord005
    {
    }
    public struct NativeRecord006
    {
    }
    public struct NativeRecord007
    {
    }
    public struct NativeRecord009
    {
    }
    public struct NativeRecord010
    {
    }
    public struct NativeRecord011
    {
    }
    public struct NativeRecord012
    {
    }
    public struct NativeRecord013
    {
    }
    public struct NativeRecord015
    {
    }
    public struct NativeRecord016
    {
    }
    public struct NativeRecord017
    {
    }
    public struct NativeRecord020
    {
    }
    public struct NativeRecord022
    {
    }
    public struct NativeRecord024
    {
    }
    public struct NativeRecord025
    {
    }
    public struct NativeRecord027
    {
    }
    public struct NativeRecord028
    {
    }
    public struct NativeRecord029
    {
    }
    public struct NativeRecord030
    {
    }
    public struct NativeRecord031
    {
    }
    public struct NativeRecord032
    {
    }
    public struct NativeRecord033
    {
    }
    public struct NativeRecord036
    {
    }
    public struct NativeRecord037
    {
    }
    public struct NativeRecord038
    {
    }
    public struct NativeRecord039
    {
    }
    public struct NativeRecord042
    {
    }
    public struct NativeRecord043
    {
    }
    public struct NativeRecord049
    {
    }
    public struct NativeRecord050
    {
    }
    public struct NativeRecord051
    {
    }
    public struct NativeRecord052
    {
    }
    public struct NativeRecord053
    {
    }
    public struct NativeRecord054
    {
    }
    public struct NativeRecord055
    {
    }
    public struct NativeRecord056
    {
    }
    public struct NativeRecord057
    {
    }
    public struct NativeRecord058
    {
    }
    public struct NativeRecord059
    {
    }
    public struct NativeRecord060
    {
    }
    public struct NativeRecord063
    {
    }
    public struct NativeRecord066
    {
    }
    public struct NativeRecord067
    {
    }
    public struct NativeRecord074
    {
    }
    public struct NativeRecord075
    {
    }
    public struct NativeRecord078
    {
    }
    public struct NativeRecord079
    {
    }
    public struct NativeRecord080
    {
    }
    public struct NativeRecord082
    {
    }
    public struct NativeRecord083
    {
    }
    public struct NativeRecord084
    {
    }
    public struct NativeRecord087
    {
    }
    public struct NativeRecord088
    {
    }
    public struct NativeRecord089
    {
    }
    public struct NativeRecord090
    {
    }
    public struct NativeRecord091
    {
    }
    public struct NativeRecord092
    {
    }
    public struct NativeRecord093
    {
    }
    public struct NativeRecord094
    {
    }
    public struct NativeRecord095
    {
    }
    public struct NativeRecord096
    {
    }
    public struct NativeRecord097
    {
    }
    public struct NativeRecord098
    {
    }
    public struct NativeRecord099
    {
    }
    public struct NativeRecord100
    {
    }
    public struct NativeRecord101
    {
    }
    public struct NativeRecord102
    {
    }
    public struct NativeRecord103
    {
    }
    public struct NativeRecord104
    {
    }
    public struct NativeRecord105
    {
    }
    public struct NativeRecord106
    {
    }
    public struct NativeRecord107
    {
    }
    public struct NativeRecord108
    {
    }
    public struct NativeRecord109
    {
    }
    public struct NativeRecord110
    {
    }
    public struct NativeRecord111
    {
    }
    public struct NativeRecord112
    {
    }
    public struct NativeRecord113
    {
    }
    public struct NativeRecord114
    {
    }
    public struct NativeRecord115
    {
    }
    public struct NativeRecord116
    {
    }
    public struct NativeRecord117
    {
    }
    public struct NativeRecord118
    {
    }
    public struct NativeRecord119
    {
    }
    public struct NativeRecord120
    {
    }
    public struct NativeRecord121
    {
    }
    public struct NativeRecord122
    {
    }
    public struct NativeRecord123
    {
    }
    public struct NativeRecord124
    {
    }
    public struct NativeRecord125
    {
    }
    public struct NativeRecord126
    {
    }
    public struct NativeRecord127
    {
    }
    public struct NativeRecord128
    {
    }
    public struct NativeRecord129
    {
    }
    public struct NativeRecord130
    {
    }
    public struct NativeRecord131
    {
    }
    public struct NativeRecord132
    {
    }
    public struct NativeRecord133
    {
    }
    public struct NativeRecord134
    {
    }
    public struct Node
    {
    }
    public struct OwnedBlock
    {
    }
    public struct OwnerBlock01
    {
    }
    public struct OwnerBlock02
    {
    }
    public struct OwnerBlock03
    {
    }
    public struct OwnerBlock04
    {
    }
    public struct OwnerBlock05
    {
    }
    public struct OwnerBlock06
    {
    }
    public struct OwnerBlock07
    {
    }
    public struct OwnerBlock08
    {
    }
    public struct OwnerBlock09
    {
    }
    public struct OwnerBlock10
    {
    }
    public struct OwnerBlock11
    {
    }
    public struct OwnerBlock12
    {
    }
    public struct OwnerBlock13
    {
    }
    public struct OwnerBlock14
    {
    }
    public struct OwnerBlock15
    {
    }
    public struct OwnerBlock16
    {
    }
    public struct OwnerBlock17
    {
    }
    public struct OwnerBlock18
    {
    }
    public struct OwnerBlock19
    {
    }
    public struct OwnerBlock20
    {
    }
    public struct OwnerBlock21
    {
    }
    public struct OwnerBlock22
    {
    }
    public struct OwnerBlock23
    {
    }
    public struct OwnerBlock24
    {
    }
    public struct OwnerBlock25
    {
    }
    public struct OwnerBlock26
    {
    }
    public struct OwnerBlock27
    {
    }
    public struct OwnerBlock28
    {
    }
    public struct OwnerBlock29
    {
    }
    public struct OwnerBlock30
    {
    }
    public struct OwnerBlock31
    {
    }
    public struct OwnerBlock32
    {
    }
    public struct OwnerBlock33
    {
    }
    public struct OwnerBlock34
    {
    }
    public struct OwnerBlock35
    {
    }
    public struct OwnerBlock36
    {
    }
    public struct OwnerBlock37
    {
    }
    public struct OwnerBlock38
    {
    }
    public struct OwnerBlock39
    {
    }
    public struct OwnerBlock40
    {
    }
    public struct OwnerBlock41
    {
    }
    public struct OwnerBlock42
    {
    }
    public struct OwnerBlock43
    {
    }
    public struct OwnerBlock44
    {
    }
    public struct OwnerBlock45
    {
    }
    public struct OwnerBlock46
    {
    }
    public struct OwnerBlock47
    {
    }
    public struct OwnerBlock48
    {
    }
    public struct OwnerBlock49
    {
    }
    public struct OwnerBlock50
    {
    }
    public struct OwnerBlock51
    {
    }
    public struct OwnerBlock52
    {
    }
    public struct OwnerBlock53
    {
    }
    public struct OwnerBlock54
    {
    }
    public struct OwnerBlock55
    {
    }
    public struct OwnerBlock56
    {
    }
    public struct PairAllocator01
    {
    }
    public struct PairAllocator02
    {
    }
    public struct PairAllocator03
    {
    }
    public struct PairAllocator04
    {
    }
    public struct PairAllocator05
    {
    }
    public struct PairAllocator06
    {
    }
    public struct PairAllocator07
    {
    }
    public struct PairAllocator08
    {
    }
    public struct PairAllocator09
    {
    }
    public struct PairAllocator10
    {
    }
    public struct PairAllocator11
    {
    }
    public struct PairAllocator12
    {
    }
    public struct PairAllocator13
    {
    }
    public struct PairAllocator14
    {
    }
    public struct PairAllocator15
    {
    }
    public struct PairAllocator16
    {
    }
    public struct PairAllocator17
    {
    }
    public struct PairAllocator18
    {
    }
    public struct PairAllocator19
    {
    }
    public struct PairAllocator20
    {
    }
    public struct PairAllocator21
    {
    }
    public struct PairAllocator22
    {
    }
    public struct PairAllocator23
    {
    }
    public struct PairAllocator24
    {
    }
    public struct PairAllocator25
    {
    }
    public struct PairAllocator26
    {
    }
    public struct PairAllocator27
    {
    }
    public struct PairAllocator28
    {
    }
    public struct PairAllocator29
    {
    }
    public struct PairAllocator30
    {
    }
    public struct PairAllocator31
    {
    }
    public struct PairAllocator32
    {
    }
    public struct PairAllocator33
    {
    }
    public struct PairAllocator34
    {
    }
    public struct PairAllocator35
    {
    }
    public struct PairAllocator36
    {
    }
    public struct PairAllocator37
    {
    }
    public struct PairAllocator38
    {
    }
    public struct PairAllocator39
    {
    }
    public struct PairAllocator40
    {
    }
    public struct PairAllocator41
    {
    }
    public struct PairAllocator42
    {
    }
    public struct PairAllocator43
    {
    }
    public struct PairAllocator44
    {
    }
    public struct PairAllocator45
    {
    }
    public struct PairAllocator46
    {
    }
    public struct PairAllocator55
    {
    }
    public struct PairAllocator56
    {
    }
    public struct PairAllocator57
    {
    }
    public struct PairAllocator58
    {
    }
    public struct PairValue01
    {
    }
    public struct PairValue02
    {
    }
    public struct PairValue03
    {
    }
    public struct PairValue04
    {
    }
    public struct PairValue05
    {
    }
    public struct PairValue06
    {
    }
    public struct PairValue07
    {
    }
    public struct PairValue08
    {
    }
    public struct PairValue09
    {
    }
    public struct PairValue10
    {
    }
    public struct PairValue11
    {
    }
    public struct PairValue12
    {
    }
    public struct PairValue13
    {
    }
    public struct PairValue14
    {
    }
    public struct PairValue15
    {
    }
    public struct PairValue16
    {
    }
    public struct PairValue17
    {
    }
    public struct PairValue18
    {
    }
    public struct PairValue19
    {
    }
    public struct PairValue20
    {
    }
    public struct PairValue21
    {
    }
    public struct PairValue22
    {
    }
    public struct PairValue23
    {
    }
    public struct PairValue24
    {
    }
    public struct PairValue25
    {
    }
    public struct PairValue26
    {
    }
    public struct PairValue27
    {
    }
    public struct PairValue28
    {
    }
    public struct PairValue29
    {
    }
    public struct PairValue30
    {
    }
    public struct PairValue31
    {
    }
    public struct PairValue32
    {
    }
    public struct PairValue33
    {
    }
    public struct PairValue34
    {
    }
    public struct PairValue35
    {
    }
    public struct PairValue36
    {
    }
    public struct PairValue37
    {
    }
    public struct PairValue38
    {
    }
    public struct PairValue39
    {
    }
    public struct PairValue40
    {
    }
    public struct PairValue41
    {
    }
    public struct PairValue42
    {
    }
    public struct PairValue43
    {
    }
    public struct PairValue44
    {
    }
    public struct PairValue45
    {
    }
    public struct PairValue46
    {
    }
    public struct PairValue47
    {
    }
    public struct PairValue48
    {
    }
    public struct PairValue49
    {
    }
    public struct PairValue50
    {
    }
    public struct PairValue51
    {
    }
    public struct PairValue52
    {
    }
    public struct PairValue53
    {
    }
    public struct PairValue54
    {
    }
    public struct PairValue55
    {
    }
    public struct PairValue56
    {
    }
    public struct PairValue57
    {
    }
    public struct PairValue58
    {
    }
    public struct PhysicalSimpleQuantityHandle
    {
    }
    public struct PlainRecord104
    {
    }
    public struct PlainRecord112
    {
    }
    public struct PlainRecord136
    {
    }
    public struct PlainRecord80
    {
    }
    public struct ProfileBaseA
    {
    }
    public struct ProfileBaseB
    {
    }
    public struct ProfileBaseC
    {
    }
    public struct ProfileBaseE
    {
    }
    public struct ProfileHandleA
    {
    }
    public struct ProfileHandleB
    {
    }
    public struct ProfileHandleC
    {
    }
    public struct ProfileHandleD
    {
    }
    public struct ProfileHandleE
    {
    }
    public struct ProfileHandleF
    {
    }
    public struct ProfileHandleG
    {
    }
    public struct ProfileHandleH
    {
    }
    public struct ProfileHandleI
    {
    }
    public struct ProfileHandleJ
    {
    }
    public struct ProfileHandleK
    {
    }
    public struct ProfileHandleL
    {
    }
    public struct ProfileHandleM
    {
    }
    public struct ProfileHandleN
    {
    }
    public struct ProfileHolderA
    {
    }
    public struct ProfileHolderB
    {
    }
    public struct PropertyBoundedValueHandle
    {
    }
    public struct PropertySetHandle
    {
    }
    public struct PropertySingleValueHandle
    {
    }
    public struct PropertyTableValueHandle
    {
    }
    /// <summary>
    /// Assigning, passing or returning one of these structs by value copies a single byte that
    /// holds nothing. Any state written by native code stays behind the pointer, so keep the
    /// pointer rather than a copy.
    /// </summary>
    public struct RangeCopyState
    {
    }
    public struct RangeTagA
    {
    }
    public struct RangeTagB
    {
    }
    public struct RangeTagC
    {
    }
    public struct RevolvedSolidAltHandle
    {
    }
    public struct RevolvedSolidHandle
    {
    }
    public struct SelectTypeSource
    {
    }
    public struct SequenceHandle
    {
    }
    public struct ShapeBaseA
    {
    }
    public struct ShapeBaseC
    {
    }
    public struct SizedBufferHandle
    {
    }
    public struct StringBuffer
    {
        /// <summary>
        /// _Bxty is a nested type, not a field, so StringBuffer stays at size 1. _Bxty is itself an
        /// empty struct of size 1.
        /// </summary>
        public struct _Bxty
        {
        }
    }
    public struct SurfaceBaseA
    {
    }
    public struct SurfaceBaseC
    {
    }
    public struct SweptDiskSolid
    {
    }
    public struct TShapeProfileHolder
    {
    }
    public struct TwinNode
    {
    }
    public struct UShapeProfileHolder
    {
    }
    public struct UintAllocator
    {
    }
    public struct UintPointerHolder
    {
    }
    public struct UintRangeDestroyer
    {
    }
    public struct UintRangeEraser
    {
    }
    public struct UintRangeFinalizer
    {
    }
    /// <summary>
    /// Wrapping a pointer target in this struct by value does not keep any native object alive or
    /// reachable. Only the pointer that was passed in refers to native memory.
    /// </summary>
    public struct ValueWrapper
    {
    }
    public struct WideAllocator
    {
    }
    public struct ZShapeProfileHolder
    {
    }
    public struct _Container_base0
    {
    }
    public struct _Iterator_base0
    {
    }
    public struct _Ref_count_base
    {
    }
    public struct aam
    {
    }
    public struct aan
    {
    }
    public struct aaq
    {
    }
    public struct aau
    {
    }
    public struct aav
    {
    }
    public struct aaw
    {
    }
    public struct aax
    {
    }
    public struct aay
    {
    }
    public struct aaz
    {
    }
    public struct abb
    {
    }
    public struct abc
    {
    }
    public struct abd
    {
    }
    public struct aef
    {
    }
    public struct aju
    {
    }
    public struct ajv
    {
    }
    public struct ajw
    {
    }
    public struct ajy
    {
    }
    public struct ajz
    {
    }
    public struct aka
    {
    }
    public struct akb
    {
    }
    public struct akc
    {
    }
    public struct akd
    {
    }
    public struct ake
    {
    }
    public struct akf
    {
    }
    public struct akg
    {
    }
    public struct akh
    {
    }
    public struct aki
    {
    }
    public struct akj
    {
    }
    public struct akk
    {
    }
    public struct akl
    {
    }
    public struct akm
    {
    }
    public struct akn
    {
    }
    public struct ako
    {
    }
    public struct akp
    {
    }
    public struct akq
    {
    }
    public struct akr
    {
    }
    public struct aks
    {
    }
    public struct akt
    {
    }
    public struct aku
    {
    }
    public struct akv
    {
    }
    public struct akw
    {
    }
    public struct akx
    {
    }
    public struct aky
    {
    }
    public struct akz
    {
    }
    public struct ala
    {
    }
    public struct alb
    {
    }
    public struct alc
    {
    }
    public struct ald
    {
    }
    public struct ale
    {
    }
    public struct alf
    {
    }
    public struct alg
    {
    }
    public struct alh
    {
    }
    public struct ali
    {
    }
    public struct alj
    {
    }
    public struct alk
    {
    }
    public struct all
    {
    }
    public struct alm
    {
    }
    public struct aln
    {
    }
    public struct alo
    {
    }
    public struct alp
    {
    }
    public struct alq
    {
    }
    public struct alr
    {
    }
    public struct als
    {
    }
    public struct alt
    {
    }
    public struct alu
    {
    }
    public struct alv
    {
    }
    public struct alw
    {
    }
    public struct alz
    {
    }
    public struct ama
    {
    }
    public struct amb
    {
    }
    public struct amc
    {
    }
    public struct amg
    {
    }
    public struct amj
    {
    }
    public struct amm
    {
    }
    public struct amp
    {
    }
    public struct ams
    {
    }
    public struct amv
    {
    }
    public struct amy
    {
    }
    public struct anb
    {
    }
    public struct anf
    {
    }
    public struct ang
    {
    }
    public struct ani
    {
    }
    public struct anj
    {
    }
    public struct anl
    {
    }
    public struct anm
    {
    }
    public struct ano
    {
    }
    public struct anp
    {
    }
    public struct anr
    {
    }
    public struct ans
    {
    }
    public struct anu
    {
    }
    public struct anv
    {
    }
    public struct anw
    {
    }
    public struct anx
    {
    }
    public struct anz
    {
    }
    public struct aoa
    {
    }
    public struct aoc
    {
    }
    public struct aod
    {
    }
    public struct aof
    {
    }
    public struct aog
    {
    }
    public struct aoi
    {
    }
    public struct aoj
    {
    }
    public struct aok
    {
    }
    public struct aol
    {
    }
    public struct aon
    {
    }
    public struct aoo
    {
    }
    public struct aoq
    {
    }
    public struct aor
    {
    }
    public struct aot
    {
    }
    public struct aou
    {
    }
    public struct aow
    {
    }
    public struct aox
    {
    }
    public struct aoz
    {
    }
    public struct apa
    {
    }
    public struct apc
    {
    }
    public struct apd
    {
    }
    public struct apf
    {
    }
    public struct apg
    {
    }
    public struct api
    {
    }
    public struct apj
    {
    }
    public struct apl
    {
    }
    public struct apm
    {
    }
    public struct apo
    {
    }
    public struct app
    {
    }
    public struct apr
    {
    }
    public struct aps
    {
    }
    public struct apu
    {
    }
    public struct apv
    {
    }
    public struct apx
    {
    }
    public struct apy
    {
    }
    public struct aqa
    {
    }
    public struct aqb
    {
    }
    public struct aqd
    {
    }
    public struct aqe
    {
    }
    public struct aqg
    {
    }
    public struct aqh
    {
    }
    public struct aqj
    {
    }
    public struct aqk
    {
    }
    public struct aqm
    {
    }
    public struct aqn
    {
    }
    public struct aqp
    {
    }
    public struct aqq
    {
    }
    public struct aqs
    {
    }
    public struct aqt
    {
    }
    public struct aqv
    {
    }
    public struct aqw
    {
    }
    public struct aqy
    {
    }
    public struct aqz
    {
    }
    public struct arb
    {
    }
    public struct arc
    {
    }
    public struct are
    {
    }
    public struct arf
    {
    }
    public struct arh
    {
    }
    public struct ari
    {
    }
    public struct ark
    {
    }
    public struct arl
    {
    }
    public struct arn
    {
    }
    public struct aro
    {
    }
    public struct arq
    {
    }
    public struct arr
    {
    }
    public struct ars
    {
    }
    public struct art
    {
    }
    public struct arv
    {
    }
    public struct arw
    {
    }
    public struct ary
    {
    }
    public struct arz
    {
    }
    public struct asb
    {
    }
    public struct asc
    {
    }
    public struct ase
    {
    }
    public struct asf
    {
    }
    public struct ash
    {
    }
    public struct asi
    {
    }
    public struct ask
    {
    }
    public struct asl
    {
    }
    public struct asm
    {
    }
    public struct asn
    {
    }
    public struct aso
    {
    }
    public struct asp
    {
    }
    public struct asq
    {
    }
    public struct asr
    {
    }
    public struct ast
    {
    }
    public struct asu
    {
    }
    public struct asv
    {
    }
    public struct asw
    {
    }
    public struct asy
    {
    }
    public struct asz
    {
    }
    public struct ata
    {
    }
    public struct atb
    {
    }
    public struct atc
    {
    }
    public struct atd
    {
    }
    public struct ate
    {
    }
    public struct atf
    {
    }
    public struct atg
    {
    }
    public struct ath
    {
    }
    public struct ati
    {
    }
    public struct atj
    {
    }
    public struct atk
    {
    }
    public struct atl
    {
    }
    public struct atm
    {
    }
    public struct atn
    {
    }
    public struct ato
    {
    }
    public struct atp
    {
    }
    public struct atq
    {
    }
    public struct atr
    {
    }
    public struct ats
    {
    }
    public struct att
    {
    }
    public struct atu
    {
    }
    public struct atv
    {
    }
    public struct atw
    {
    }
    public struct atx
    {
    }
    public struct aty
    {
    }
    public struct atz
    {
    }
    public struct aua
    {
    }
    public struct aub
    {
    }
    public struct auc
    {
    }
    public struct aud
    {
    }
    public struct aue
    {
    }
    public struct auf
    {
    }
    public struct aug
    {
    }
    public struct auh
    {
    }
    public struct aui
    {
    }
    public struct auj
    {
    }
    public struct auk
    {
    }
    public struct aul
    {
    }
    public struct aum
    {
    }
    public struct aun
    {
    }
    public struct avd
    {
    }
    public struct ave
    {
    }
    public struct avg
    {
    }
    public struct axt
    {
    }
    public struct axu
    {
    }
    public struct axv
    {
    }
    public struct axw
    {
    }
    public struct axx
    {
    }
    public struct axy
    {
    }
    public struct axz
    {
    }
    public struct aya
    {
    }
    public struct ayb
    {
    }
    public struct ayc
    {
    }
    public struct ayd
    {
    }
    public struct aye
    {
    }
    public struct ayf
    {
    }
    public struct ayg
    {
    }
    public struct ayh
    {
    }
    public struct ayi
    {
    }
    public struct ayj
    {
    }
    public struct ayk
    {
    }
    public struct ayl
    {
    }
    public struct aym
    {
    }
    public struct ayn
    {
    }
    public struct ayo
    {
    }
    public struct ayp
    {
    }
    public struct ayq
    {
    }
    public struct ayr
    {
    }
    public struct ays
    {
    }
    public struct ayt
    {
    }
    public struct ayu
    {
    }
    public struct ayv
    {
    }
    public struct ayw
    {
    }
    public struct ayx
    {
    }
    public struct ayy
    {
    }
    public struct ayz
    {
    }
    public struct aza
    {
    }
    public struct azb
    {
    }
    public struct azc
    {
    }
    public struct azd
    {
    }
    public struct aze
    {
    }
    public struct azf
    {
    }
    public struct azg
    {
    }
    public struct azh
    {
    }
    public struct azi
    {
    }
    public struct azj
    {
    }
    public struct azk
    {
    }
    public struct azl
    {
    }
    public struct azm
    {
    }
    public struct bnm
    {
    }
    public struct bqd
    {
    }
    public struct bqf
    {
    }
    public struct bqh
    {
    }
    public struct bqj
    {
    }
    public struct bqn
    {
    }
    public struct bqo
    {
    }
    public struct bqr
    {
    }
    public struct bqs
    {
    }
    public struct bqx
    {
    }
    public struct bqy
    {
    }
    public struct bqz
    {
    }
    public struct brb
    {
    }
    public struct brc
    {
    }
    public struct bre
    {
    }
    public struct bri
    {
    }
    public struct brj
    {
    }
    public struct brk
    {
    }
    public struct brl
    {
    }
    public struct brm
    {
    }
    public struct brn
    {
    }
    public struct bro
    {
    }
    public struct brp
    {
    }
    public struct bry
    {
    }
    public struct bsa
    {
    }
    public struct bsg
    {
    }
    public struct bsh
    {
    }
    public struct bsi
    {
    }
    public struct bsk
    {
    }
    public struct bsn
    {
    }
    public struct bso
    {
    }
    public struct bsp
    {
    }
    public struct bsq
    {
    }
    public struct bsr
    {
    }
    /// <summary>
    /// Code inside NativeLayouts that writes type_info gets this struct, not the global one of the
    /// same name. Moving a caller into or out of this namespace silently switches which type it
    /// binds to.
    /// </summary>
    public struct type_info
    {
    }
}

namespace am
{
    /// <summary>
    /// Each of the namespaces am, be, f, m, q and v declares its own __clr_placement_new_t, which
    /// makes six distinct types. Pointers to them are not interchangeable without a cast, and a
    /// using directive that imports two of them makes the bare name ambiguous.
    /// </summary>
    public struct __clr_placement_new_t
    {
    }
}

namespace be
{
    public struct __clr_placement_new_t
    {
    }
}

namespace f
{
    public struct __clr_placement_new_t
    {
    }
}

namespace m
{
    public struct __clr_placement_new_t
    {
    }
}

namespace q
{
    public struct __clr_placement_new_t
    {
    }
}

namespace v
{
    public struct __clr_placement_new_t
    {
    }
}

namespace IfcExportSDK.Infra
{
    /// <summary>
    /// Infra is a nested namespace, so code elsewhere in IfcExportSDK must write
    /// Infra.IfcPointByDistanceExpression or add a using directive.
    /// </summary>
    public struct IfcPointByDistanceExpression
    {
    }
}

/// <summary>
/// This global type_info is a different type from NativeLayouts.type_info. Inside namespace
/// NativeLayouts the unqualified name resolves to the nested one, so reach this one through
/// global::type_info. A pointer to one does not convert to a pointer to the other without an
/// explicit cast.
/// </summary>
public struct type_info
{
}
