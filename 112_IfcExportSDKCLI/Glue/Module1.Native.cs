// P/Invoke glue of the native IFC export SDK and the native routines the mixed-mode wrapper compiled in:
// one declaration for each function Module1 and the wrappers call and do not define, typed from the callers.
// The native library is not on this machine: a call fails with DllNotFoundException.
internal unsafe partial class Module1 {
  /// <summary>
  /// Each entry binds when it is first called, not when Module1 loads. A missing library raises
  /// DllNotFoundException at that call, and a missing export raises EntryPointNotFoundException. No
  /// CallingConvention is given, so every entry uses the platform default.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="AddElementTypePropertySet")]
  public static extern int AddElementTypePropertySet(long arg0, global::NativeLayouts.NativeRecord063* arg1);

  /// <summary>
  /// The role pointer comes from IfcActorRole.GetInstance and can be null when that wrapper has no
  /// native instance.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="AddOrganizationRole")]
  public static extern void AddOrganizationRole(long arg0, global::IfcExportSDK.IfcActorRole* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="AddPersonRole")]
  public static extern void AddPersonRole(long arg0, global::IfcExportSDK.IfcActorRole* arg1);

  /// <summary>
  /// The native result is a one-byte bool. Without U1 the marshaller would read a four-byte BOOL
  /// and could take stray upper bytes as true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="AddRepresentationItem")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool AddRepresentationItem(long arg0, global::IfcExportSDK.IfcRepresentationItem* arg1);

  /// <summary>
  /// This has the same parameter and return types as CopyRecordsUninitialized. The compiler cannot
  /// catch a call to the wrong one of the two.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyBlock80Uninitialized")]
  public static extern global::NativeLayouts.LongBlock80* CopyBlock80Uninitialized(global::NativeLayouts.LongBlock80* arg0, global::NativeLayouts.LongBlock80* arg1, global::NativeLayouts.LongBlock80* arg2, global::NativeLayouts.AggregateRef* arg3);

  /// <summary>
  /// All four arguments are raw addresses. Managed memory passed here has to stay pinned until the
  /// call returns, because the marshaller neither pins nor copies pointer arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyDoublesUninitialized")]
  public static extern double* CopyDoublesUninitialized(double* arg0, double* arg1, double* arg2, global::NativeLayouts.ElementAllocator* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyFacesUninitialized")]
  public static extern global::IfcExportSDK.Face3D* CopyFacesUninitialized(global::IfcExportSDK.Face3D* arg0, global::IfcExportSDK.Face3D* arg1, global::IfcExportSDK.Face3D* arg2, global::NativeLayouts.RangeTagA* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyIndexedPointsUninitialized")]
  public static extern global::IfcExportSDK.IndexedPoint* CopyIndexedPointsUninitialized(global::IfcExportSDK.IndexedPoint* arg0, global::IfcExportSDK.IndexedPoint* arg1, global::IfcExportSDK.IndexedPoint* arg2, global::NativeLayouts.RangeTagC* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyIntsUninitialized")]
  public static extern int* CopyIntsUninitialized(int* arg0, int* arg1, int* arg2, global::NativeLayouts.RangeCopyState* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyLocaleRefsUninitialized")]
  public static extern global::NativeLayouts.NativeLocaleRef* CopyLocaleRefsUninitialized(global::NativeLayouts.NativeLocaleRef* arg0, global::NativeLayouts.NativeLocaleRef* arg1, global::NativeLayouts.NativeLocaleRef* arg2, global::NativeLayouts.ElementIterator* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyRecord007Uninitialized")]
  public static extern global::NativeLayouts.NativeRecord007* CopyRecord007Uninitialized(global::NativeLayouts.NativeRecord007* arg0, global::NativeLayouts.NativeRecord007* arg1, global::NativeLayouts.NativeRecord007* arg2, global::NativeLayouts.CurveBaseD* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyRecord013Uninitialized")]
  public static extern global::NativeLayouts.NativeRecord013* CopyRecord013Uninitialized(global::NativeLayouts.NativeRecord013* arg0, global::NativeLayouts.NativeRecord013* arg1, global::NativeLayouts.NativeRecord013* arg2, global::NativeLayouts.CurveBaseA* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyRecord025Uninitialized")]
  public static extern global::NativeLayouts.NativeRecord025* CopyRecord025Uninitialized(global::NativeLayouts.NativeRecord025* arg0, global::NativeLayouts.NativeRecord025* arg1, global::NativeLayouts.NativeRecord025* arg2, global::NativeLayouts.SurfaceBaseA* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyRecord038Uninitialized")]
  public static extern global::NativeLayouts.NativeRecord038* CopyRecord038Uninitialized(global::NativeLayouts.NativeRecord038* arg0, global::NativeLayouts.NativeRecord038* arg1, global::NativeLayouts.NativeRecord038* arg2, global::NativeLayouts.RangeTagB* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyRecord054Uninitialized")]
  public static extern global::NativeLayouts.NativeRecord054* CopyRecord054Uninitialized(global::NativeLayouts.NativeRecord054* arg0, global::NativeLayouts.NativeRecord054* arg1, global::NativeLayouts.NativeRecord054* arg2, global::NativeLayouts.CurveBaseB* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyRecord060Uninitialized")]
  public static extern global::NativeLayouts.NativeRecord060* CopyRecord060Uninitialized(global::NativeLayouts.NativeRecord060* arg0, global::NativeLayouts.NativeRecord060* arg1, global::NativeLayouts.NativeRecord060* arg2, global::NativeLayouts.CurveBaseC* arg3);

  /// <summary>
  /// The signature is identical to CopyBlock80Uninitialized's, and aasu takes the same four
  /// arguments but returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopyRecordsUninitialized")]
  public static extern global::NativeLayouts.LongBlock80* CopyRecordsUninitialized(global::NativeLayouts.LongBlock80* arg0, global::NativeLayouts.LongBlock80* arg1, global::NativeLayouts.LongBlock80* arg2, global::NativeLayouts.AggregateRef* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="CopySelectTypesUninitialized")]
  public static extern global::IfcParser.IfcSelectType* CopySelectTypesUninitialized(global::IfcParser.IfcSelectType* arg0, global::IfcParser.IfcSelectType* arg1, global::IfcParser.IfcSelectType* arg2, global::NativeLayouts.WideAllocator* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="DestroyContext")]
  public static extern void DestroyContext(global::IfcExportSDK.IfcContext* arg0);

  /// <summary>
  /// Both arguments have the same type, so swapping them compiles without complaint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="DestroyRange")]
  public static extern void DestroyRange(global::NativeLayouts.LongBlock80* arg0, global::NativeLayouts.LongBlock80* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="DestroyRoot")]
  public static extern void DestroyRoot(global::IfcExportSDK.IfcRoot* arg0);

  /// <summary>
  /// This and the next declaration bind the same export. Overload resolution by argument type only
  /// changes how arg0 is filled, and the native function sees one signature either way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="GetEntityId")]
  public static extern uint GetEntityId(long arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="GetEntityId")]
  public static extern uint GetEntityId(global::IfcExportSDK.CLI.IfcBase* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="GetMeshLongitudinalBarDiameter")]
  public static extern double GetMeshLongitudinalBarDiameter(long arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="GetMeshTransverseBarDiameter")]
  public static extern double GetMeshTransverseBarDiameter(long arg0);

  /// <summary>
  /// The argument is the native Prefix enum by value. The double result crosses unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="GetPrefixMultiplier")]
  public static extern double GetPrefixMultiplier(global::IfcExportSDK.IfcUnit.Prefix arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="GetTendonNominalDiameter")]
  public static extern double GetTendonNominalDiameter(long arg0);

  /// <summary>
  /// An enum parameter crosses as its underlying integer. The value received is exactly the number
  /// the managed enum carried after the cast, with no name mapping.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcActuator_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcActuator_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcActuatorTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcAirToAirHeatRecovery_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcAirToAirHeatRecovery_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcAirToAirHeatRecoveryTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcAlarm_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcAlarm_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcAlarmTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcBoiler_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcBoiler_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcBoilerTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcBuildingSystem_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcBuildingSystem_PredefinedType_0(long arg0, global::IfcExportSDK.IfcBuildingSystemTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcBurner_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcBurner_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcBurnerTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcController_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcController_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcControllerTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcDiscreteAccessory_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcDiscreteAccessory_PredefinedType_0(long arg0, global::IfcExportSDK.Structural.IfcDiscreteAccessoryTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcDistributionChamberElement_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcDistributionChamberElement_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcDistributionChamberElementTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcDistributionPort_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcDistributionPort_PredefinedType_0(long arg0, global::IfcExportSDK.IfcDistributionPortTypeEnum arg1);

  /// <summary>
  /// Takes the same native enum as the DistributionSystem setter below, so one managed value serves
  /// both.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcDistributionPort_SystemType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcDistributionPort_SystemType_0(long arg0, global::IfcExportSDK.IfcDistributionSystemEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcDistributionSystem_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcDistributionSystem_PredefinedType_0(long arg0, global::IfcExportSDK.IfcDistributionSystemEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcElementAssembly_AssemblyPlace_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcElementAssembly_AssemblyPlace_0(long arg0, global::IfcExportSDK.Structural.IfcAssemblyPlaceEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcElementAssembly_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcElementAssembly_PredefinedType_0(long arg0, global::IfcExportSDK.Structural.IfcElementAssemblyTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcFlowInstrument_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcFlowInstrument_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcFlowInstrumentTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcProtectiveDeviceTrippingUnit_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcProtectiveDeviceTrippingUnit_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcProtectiveDeviceTrippingUnitTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcSensor_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcSensor_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcSensorTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IfcExportSDK_ExportWriteEsx_SetIfcUnitaryControlElement_PredefinedType_0")]
  public static extern void IfcExportSDK_ExportWriteEsx_SetIfcUnitaryControlElement_PredefinedType_0(long arg0, global::IfcExportSDK.MEP.IfcUnitaryControlElementTypeEnum arg1);

  /// <summary>
  /// The one-byte marshalling rule for AddRepresentationItem applies here too. The managed
  /// CLI.MEP.TypeObject has no members, so the value sent is whatever number the caller cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="IsElementTypeOf")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool IsElementTypeOf(long arg0, global::IfcExportSDK.MEP.TypeObject arg1);

  /// <summary>
  /// arg1 is unsigned 64-bit, so a negative int converted at a call site arrives as a very large
  /// count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReallocateCapacity")]
  public static extern void ReallocateCapacity(global::NativeLayouts.LongBlock96* arg0, ulong arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair01")]
  public static extern void ReleasePair01(global::NativeLayouts.PairValue01* arg0, global::NativeLayouts.PairAllocator01* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair02")]
  public static extern void ReleasePair02(global::NativeLayouts.PairValue02* arg0, global::NativeLayouts.PairAllocator02* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair03")]
  public static extern void ReleasePair03(global::NativeLayouts.PairValue03* arg0, global::NativeLayouts.PairAllocator03* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair04")]
  public static extern void ReleasePair04(global::NativeLayouts.PairValue04* arg0, global::NativeLayouts.PairAllocator04* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair05")]
  public static extern void ReleasePair05(global::NativeLayouts.PairValue05* arg0, global::NativeLayouts.PairAllocator05* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair06")]
  public static extern void ReleasePair06(global::NativeLayouts.PairValue06* arg0, global::NativeLayouts.PairAllocator06* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair07")]
  public static extern void ReleasePair07(global::NativeLayouts.PairValue07* arg0, global::NativeLayouts.PairAllocator07* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair08")]
  public static extern void ReleasePair08(global::NativeLayouts.PairValue08* arg0, global::NativeLayouts.PairAllocator08* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair09")]
  public static extern void ReleasePair09(global::NativeLayouts.PairValue09* arg0, global::NativeLayouts.PairAllocator09* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair10")]
  public static extern void ReleasePair10(global::NativeLayouts.PairValue10* arg0, global::NativeLayouts.PairAllocator10* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair11")]
  public static extern void ReleasePair11(global::NativeLayouts.PairValue11* arg0, global::NativeLayouts.PairAllocator11* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair12")]
  public static extern void ReleasePair12(global::NativeLayouts.PairValue12* arg0, global::NativeLayouts.PairAllocator12* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair13")]
  public static extern void ReleasePair13(global::NativeLayouts.PairValue13* arg0, global::NativeLayouts.PairAllocator13* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair14")]
  public static extern void ReleasePair14(global::NativeLayouts.PairValue14* arg0, global::NativeLayouts.PairAllocator14* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair15")]
  public static extern void ReleasePair15(global::NativeLayouts.PairValue15* arg0, global::NativeLayouts.PairAllocator15* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair16")]
  public static extern void ReleasePair16(global::NativeLayouts.PairValue16* arg0, global::NativeLayouts.PairAllocator16* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair17")]
  public static extern void ReleasePair17(global::NativeLayouts.PairValue17* arg0, global::NativeLayouts.PairAllocator17* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair18")]
  public static extern void ReleasePair18(global::NativeLayouts.PairValue18* arg0, global::NativeLayouts.PairAllocator18* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair19")]
  public static extern void ReleasePair19(global::NativeLayouts.PairValue19* arg0, global::NativeLayouts.PairAllocator19* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair20")]
  public static extern void ReleasePair20(global::NativeLayouts.PairValue20* arg0, global::NativeLayouts.PairAllocator20* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair21")]
  public static extern void ReleasePair21(global::NativeLayouts.PairValue21* arg0, global::NativeLayouts.PairAllocator21* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair22")]
  public static extern void ReleasePair22(global::NativeLayouts.PairValue22* arg0, global::NativeLayouts.PairAllocator22* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair23")]
  public static extern void ReleasePair23(global::NativeLayouts.PairValue23* arg0, global::NativeLayouts.PairAllocator23* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair24")]
  public static extern void ReleasePair24(global::NativeLayouts.PairValue24* arg0, global::NativeLayouts.PairAllocator24* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair25")]
  public static extern void ReleasePair25(global::NativeLayouts.PairValue25* arg0, global::NativeLayouts.PairAllocator25* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair26")]
  public static extern void ReleasePair26(global::NativeLayouts.PairValue26* arg0, global::NativeLayouts.PairAllocator26* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair27")]
  public static extern void ReleasePair27(global::NativeLayouts.PairValue27* arg0, global::NativeLayouts.PairAllocator27* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair28")]
  public static extern void ReleasePair28(global::NativeLayouts.PairValue28* arg0, global::NativeLayouts.PairAllocator28* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair29")]
  public static extern void ReleasePair29(global::NativeLayouts.PairValue29* arg0, global::NativeLayouts.PairAllocator29* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair30")]
  public static extern void ReleasePair30(global::NativeLayouts.PairValue30* arg0, global::NativeLayouts.PairAllocator30* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair31")]
  public static extern void ReleasePair31(global::NativeLayouts.PairValue31* arg0, global::NativeLayouts.PairAllocator31* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair32")]
  public static extern void ReleasePair32(global::NativeLayouts.PairValue32* arg0, global::NativeLayouts.PairAllocator32* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair33")]
  public static extern void ReleasePair33(global::NativeLayouts.PairValue33* arg0, global::NativeLayouts.PairAllocator33* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair34")]
  public static extern void ReleasePair34(global::NativeLayouts.PairValue34* arg0, global::NativeLayouts.PairAllocator34* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair35")]
  public static extern void ReleasePair35(global::NativeLayouts.PairValue35* arg0, global::NativeLayouts.PairAllocator35* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair36")]
  public static extern void ReleasePair36(global::NativeLayouts.PairValue36* arg0, global::NativeLayouts.PairAllocator36* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair37")]
  public static extern void ReleasePair37(global::NativeLayouts.PairValue37* arg0, global::NativeLayouts.PairAllocator37* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair38")]
  public static extern void ReleasePair38(global::NativeLayouts.PairValue38* arg0, global::NativeLayouts.PairAllocator38* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair39")]
  public static extern void ReleasePair39(global::NativeLayouts.PairValue39* arg0, global::NativeLayouts.PairAllocator39* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair40")]
  public static extern void ReleasePair40(global::NativeLayouts.PairValue40* arg0, global::NativeLayouts.PairAllocator40* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair41")]
  public static extern void ReleasePair41(global::NativeLayouts.PairValue41* arg0, global::NativeLayouts.PairAllocator41* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair42")]
  public static extern void ReleasePair42(global::NativeLayouts.PairValue42* arg0, global::NativeLayouts.PairAllocator42* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair43")]
  public static extern void ReleasePair43(global::NativeLayouts.PairValue43* arg0, global::NativeLayouts.PairAllocator43* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair44")]
  public static extern void ReleasePair44(global::NativeLayouts.PairValue44* arg0, global::NativeLayouts.PairAllocator44* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair45")]
  public static extern void ReleasePair45(global::NativeLayouts.PairValue45* arg0, global::NativeLayouts.PairAllocator45* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair46")]
  public static extern void ReleasePair46(global::NativeLayouts.PairValue46* arg0, global::NativeLayouts.PairAllocator46* arg1);

  /// <summary>
  /// From here through ReleasePair54 the second argument is one of the Allocator types that aasv
  /// through aatd and aazl through aazt also take.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair47")]
  public static extern void ReleasePair47(global::NativeLayouts.PairValue47* arg0, global::NativeLayouts.Allocator472* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair48")]
  public static extern void ReleasePair48(global::NativeLayouts.PairValue48* arg0, global::NativeLayouts.Allocator136* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair49")]
  public static extern void ReleasePair49(global::NativeLayouts.PairValue49* arg0, global::NativeLayouts.Allocator216* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair50")]
  public static extern void ReleasePair50(global::NativeLayouts.PairValue50* arg0, global::NativeLayouts.Allocator232* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair51")]
  public static extern void ReleasePair51(global::NativeLayouts.PairValue51* arg0, global::NativeLayouts.Allocator200* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair52")]
  public static extern void ReleasePair52(global::NativeLayouts.PairValue52* arg0, global::NativeLayouts.Allocator40* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair53")]
  public static extern void ReleasePair53(global::NativeLayouts.PairValue53* arg0, global::NativeLayouts.Allocator144* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair54")]
  public static extern void ReleasePair54(global::NativeLayouts.PairValue54* arg0, global::NativeLayouts.Allocator56* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair55")]
  public static extern void ReleasePair55(global::NativeLayouts.PairValue55* arg0, global::NativeLayouts.PairAllocator55* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair56")]
  public static extern void ReleasePair56(global::NativeLayouts.PairValue56* arg0, global::NativeLayouts.PairAllocator56* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair57")]
  public static extern void ReleasePair57(global::NativeLayouts.PairValue57* arg0, global::NativeLayouts.PairAllocator57* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="ReleasePair58")]
  public static extern void ReleasePair58(global::NativeLayouts.PairValue58* arg0, global::NativeLayouts.PairAllocator58* arg1);

  /// <summary>
  /// The managed Structural enums reach these setters by value cast. Their USERDEFINED and
  /// NOTDEFINED numbers have to stay identical to the native ones.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetBeamType")]
  public static extern void SetBeamType(long arg0, global::IfcExportSDK.Structural.IfcBeamTypeEnum arg1);

  /// <summary>
  /// The managed enum passed here sits in IfcExportSDK.CLI, not in a sub-namespace, but the same
  /// by-value rule applies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetBuildingElementProxyType")]
  public static extern void SetBuildingElementProxyType(long arg0, global::IfcExportSDK.IfcBuildingElementProxyTypeEnum arg1);

  /// <summary>
  /// The double crosses unchanged. No unit conversion happens on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetBuildingElevationToSeaLevel")]
  public static extern void SetBuildingElevationToSeaLevel(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetBuildingElevationToTerrainLevel")]
  public static extern void SetBuildingElevationToTerrainLevel(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetCaissonFoundationType")]
  public static extern void SetCaissonFoundationType(long arg0, global::IfcExportSDK.Structural.IfcCaissonFoundationTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetColumnType")]
  public static extern void SetColumnType(long arg0, global::IfcExportSDK.Structural.IfcColumnTypeEnum arg1);

  /// <summary>
  /// The placement crosses as the raw pointer from IfcAxis2Placement3D.GetInstance. A null from an
  /// unattached wrapper is passed through unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetContextCoordinateSystem")]
  public static extern void SetContextCoordinateSystem(long arg0, global::IfcExportSDK.IfcAxis2Placement3D* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetCoveringType")]
  public static extern void SetCoveringType(long arg0, global::IfcExportSDK.IfcCoveringTypeEnum arg1);

  /// <summary>
  /// Returns a pointer of the same type as arg0. The seven ints are passed by value in declaration
  /// order, so any reordering at a call site goes unnoticed by the compiler.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetDimensionalExponents")]
  public static extern global::IfcExportSDK.IfcUnit.DimensionalExponents* SetDimensionalExponents(global::IfcExportSDK.IfcUnit.DimensionalExponents* arg0, int arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetDoorHeight")]
  public static extern void SetDoorHeight(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetDoorOperationType")]
  public static extern void SetDoorOperationType(long arg0, global::IfcExportSDK.Structural.IfcDoorTypeOperationEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetDoorType")]
  public static extern void SetDoorType(long arg0, global::IfcExportSDK.Structural.IfcDoorTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetDoorWidth")]
  public static extern void SetDoorWidth(long arg0, double arg1);

  /// <summary>
  /// Each blittable IntPtr[] is pinned only for the duration of the call, so native code must not
  /// keep the pointer after it returns. The int after each array is its element count, because no
  /// length travels with the array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetGridAxes")]
  public static extern void SetGridAxes(long arg0, global::System.IntPtr[] arg1, int arg2, global::System.IntPtr[] arg3, int arg4, global::System.IntPtr[] arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetReinforcingMeshParameters")]
  public static extern void SetReinforcingMeshParameters(long arg0, double arg1, double arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetReinforcingMeshType")]
  public static extern void SetReinforcingMeshType(long arg0, global::IfcExportSDK.Structural.IfcReinforcingMeshTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetShadingDeviceType")]
  public static extern void SetShadingDeviceType(long arg0, global::IfcExportSDK.IfcShadingDeviceTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSiteElevation")]
  public static extern void SetSiteElevation(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSiteLandTitle")]
  public static extern void SetSiteLandTitle(long arg0, double arg1);

  /// <summary>
  /// The four ints cross by value in the order given. This declaration fixes no range for them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSiteLatLong")]
  public static extern void SetSiteLatLong(long arg0, int arg1, int arg2, int arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSiteRefElevation")]
  public static extern void SetSiteRefElevation(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSiteRefLatLong")]
  public static extern void SetSiteRefLatLong(long arg0, int arg1, int arg2, int arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSlabType")]
  public static extern void SetSlabType(long arg0, global::IfcExportSDK.Structural.IfcSlabTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSpaceBoundaryInternalOrExternal")]
  public static extern void SetSpaceBoundaryInternalOrExternal(long arg0, global::IfcExportSDK.Spatial.IfcRelSpaceBoundary.IfcInternalOrExternalEnum arg1);

  /// <summary>
  /// Takes a pointer to a native block rather than the long handle that the other setters take.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSpaceBoundaryRelatingSpace")]
  public static extern void SetSpaceBoundaryRelatingSpace(long arg0, global::NativeLayouts.LongBlock50* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSpaceElevationWithFlooring")]
  public static extern void SetSpaceElevationWithFlooring(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSpaceType")]
  public static extern void SetSpaceType(long arg0, global::IfcExportSDK.Spatial.IfcSpaceTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetSpatialZoneType")]
  public static extern void SetSpatialZoneType(long arg0, global::IfcExportSDK.Spatial.IfcSpatialZoneTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetTendonAnchorType")]
  public static extern void SetTendonAnchorType(long arg0, global::IfcExportSDK.Structural.IfcTendonAnchorTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetTendonNominalDiameter")]
  public static extern void SetTendonNominalDiameter(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetTendonType")]
  public static extern void SetTendonType(long arg0, global::IfcExportSDK.Structural.IfcTendonTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetWallType")]
  public static extern void SetWallType(long arg0, global::IfcExportSDK.Structural.IfcWallTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetWindowPartitioning")]
  public static extern void SetWindowPartitioning(long arg0, global::IfcExportSDK.Structural.IfcWindowTypePartitioningEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="SetWindowType")]
  public static extern void SetWindowType(long arg0, global::IfcExportSDK.Structural.IfcWindowTypeEnum arg1);

  /// <summary>
  /// Takes the same four argument types as CopyRecord013Uninitialized but returns void, so no
  /// result pointer is available from this form.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aask")]
  public static extern void aask(global::NativeLayouts.NativeRecord013* arg0, global::NativeLayouts.NativeRecord013* arg1, global::NativeLayouts.NativeRecord013* arg2, global::NativeLayouts.CurveBaseA* arg3);

  /// <summary>
  /// Same arguments as CopyRecord054Uninitialized, with no return value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aasm")]
  public static extern void aasm(global::NativeLayouts.NativeRecord054* arg0, global::NativeLayouts.NativeRecord054* arg1, global::NativeLayouts.NativeRecord054* arg2, global::NativeLayouts.CurveBaseB* arg3);

  /// <summary>
  /// Same arguments as CopyRecord060Uninitialized, with no return value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaso")]
  public static extern void aaso(global::NativeLayouts.NativeRecord060* arg0, global::NativeLayouts.NativeRecord060* arg1, global::NativeLayouts.NativeRecord060* arg2, global::NativeLayouts.CurveBaseC* arg3);

  /// <summary>
  /// Same arguments as CopyRecord025Uninitialized, with no return value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aasq")]
  public static extern void aasq(global::NativeLayouts.NativeRecord025* arg0, global::NativeLayouts.NativeRecord025* arg1, global::NativeLayouts.NativeRecord025* arg2, global::NativeLayouts.SurfaceBaseA* arg3);

  /// <summary>
  /// Same arguments as CopyRecord007Uninitialized, with no return value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aass")]
  public static extern void aass(global::NativeLayouts.NativeRecord007* arg0, global::NativeLayouts.NativeRecord007* arg1, global::NativeLayouts.NativeRecord007* arg2, global::NativeLayouts.CurveBaseD* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aasu")]
  public static extern void aasu(global::NativeLayouts.LongBlock80* arg0, global::NativeLayouts.LongBlock80* arg1, global::NativeLayouts.LongBlock80* arg2, global::NativeLayouts.AggregateRef* arg3);

  /// <summary>
  /// Each of aasv through aatd pairs a distinct first type with an Allocator type that a
  /// ReleasePair entry also takes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aasv")]
  public static extern void aasv(global::NativeLayouts.amg* arg0, global::NativeLayouts.Allocator56* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aasw")]
  public static extern void aasw(global::NativeLayouts.amj* arg0, global::NativeLayouts.Allocator144* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aasx")]
  public static extern void aasx(global::NativeLayouts.amm* arg0, global::NativeLayouts.Allocator40* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aasz")]
  public static extern void aasz(global::NativeLayouts.amp* arg0, global::NativeLayouts.Allocator200* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aata")]
  public static extern void aata(global::NativeLayouts.ams* arg0, global::NativeLayouts.Allocator232* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatb")]
  public static extern void aatb(global::NativeLayouts.amv* arg0, global::NativeLayouts.Allocator216* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatc")]
  public static extern void aatc(global::NativeLayouts.amy* arg0, global::NativeLayouts.Allocator136* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatd")]
  public static extern void aatd(global::NativeLayouts.anb* arg0, global::NativeLayouts.Allocator472* arg1);

  /// <summary>
  /// From here through aavb each entry takes two distinct pointer types. The second type of aate
  /// through aaun is the single argument of aazu through abbd.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aate")]
  public static extern void aate(global::NativeLayouts.anf* arg0, global::NativeLayouts.ang* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatf")]
  public static extern void aatf(global::NativeLayouts.ani* arg0, global::NativeLayouts.anj* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatg")]
  public static extern void aatg(global::NativeLayouts.anl* arg0, global::NativeLayouts.anm* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aath")]
  public static extern void aath(global::NativeLayouts.ano* arg0, global::NativeLayouts.anp* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aati")]
  public static extern void aati(global::NativeLayouts.anr* arg0, global::NativeLayouts.ans* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatj")]
  public static extern void aatj(global::NativeLayouts.anu* arg0, global::NativeLayouts.anv* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatk")]
  public static extern void aatk(global::NativeLayouts.anw* arg0, global::NativeLayouts.anx* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatl")]
  public static extern void aatl(global::NativeLayouts.anz* arg0, global::NativeLayouts.aoa* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatm")]
  public static extern void aatm(global::NativeLayouts.aoc* arg0, global::NativeLayouts.aod* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatn")]
  public static extern void aatn(global::NativeLayouts.aof* arg0, global::NativeLayouts.aog* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aato")]
  public static extern void aato(global::NativeLayouts.aoi* arg0, global::NativeLayouts.aoj* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatp")]
  public static extern void aatp(global::NativeLayouts.aok* arg0, global::NativeLayouts.aol* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatq")]
  public static extern void aatq(global::NativeLayouts.aon* arg0, global::NativeLayouts.aoo* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatr")]
  public static extern void aatr(global::NativeLayouts.aoq* arg0, global::NativeLayouts.aor* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aats")]
  public static extern void aats(global::NativeLayouts.aot* arg0, global::NativeLayouts.aou* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatt")]
  public static extern void aatt(global::NativeLayouts.aow* arg0, global::NativeLayouts.aox* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatu")]
  public static extern void aatu(global::NativeLayouts.aoz* arg0, global::NativeLayouts.apa* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatv")]
  public static extern void aatv(global::NativeLayouts.apc* arg0, global::NativeLayouts.apd* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatw")]
  public static extern void aatw(global::NativeLayouts.apf* arg0, global::NativeLayouts.apg* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatx")]
  public static extern void aatx(global::NativeLayouts.api* arg0, global::NativeLayouts.apj* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaty")]
  public static extern void aaty(global::NativeLayouts.apl* arg0, global::NativeLayouts.apm* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aatz")]
  public static extern void aatz(global::NativeLayouts.apo* arg0, global::NativeLayouts.app* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaua")]
  public static extern void aaua(global::NativeLayouts.apr* arg0, global::NativeLayouts.aps* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaub")]
  public static extern void aaub(global::NativeLayouts.apu* arg0, global::NativeLayouts.apv* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauc")]
  public static extern void aauc(global::NativeLayouts.apx* arg0, global::NativeLayouts.apy* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaud")]
  public static extern void aaud(global::NativeLayouts.aqa* arg0, global::NativeLayouts.aqb* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaue")]
  public static extern void aaue(global::NativeLayouts.aqd* arg0, global::NativeLayouts.aqe* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauf")]
  public static extern void aauf(global::NativeLayouts.aqg* arg0, global::NativeLayouts.aqh* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaug")]
  public static extern void aaug(global::NativeLayouts.aqj* arg0, global::NativeLayouts.aqk* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauh")]
  public static extern void aauh(global::NativeLayouts.aqm* arg0, global::NativeLayouts.aqn* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaui")]
  public static extern void aaui(global::NativeLayouts.aqp* arg0, global::NativeLayouts.aqq* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauj")]
  public static extern void aauj(global::NativeLayouts.aqs* arg0, global::NativeLayouts.aqt* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauk")]
  public static extern void aauk(global::NativeLayouts.aqv* arg0, global::NativeLayouts.aqw* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaul")]
  public static extern void aaul(global::NativeLayouts.aqy* arg0, global::NativeLayouts.aqz* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaum")]
  public static extern void aaum(global::NativeLayouts.arb* arg0, global::NativeLayouts.arc* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaun")]
  public static extern void aaun(global::NativeLayouts.are* arg0, global::NativeLayouts.arf* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauo")]
  public static extern void aauo(global::NativeLayouts.arh* arg0, global::NativeLayouts.ari* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaup")]
  public static extern void aaup(global::NativeLayouts.ark* arg0, global::NativeLayouts.arl* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauq")]
  public static extern void aauq(global::NativeLayouts.arn* arg0, global::NativeLayouts.aro* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaur")]
  public static extern void aaur(global::NativeLayouts.arq* arg0, global::NativeLayouts.arr* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaus")]
  public static extern void aaus(global::NativeLayouts.ars* arg0, global::NativeLayouts.art* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaut")]
  public static extern void aaut(global::NativeLayouts.arv* arg0, global::NativeLayouts.arw* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauu")]
  public static extern void aauu(global::NativeLayouts.ary* arg0, global::NativeLayouts.arz* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauv")]
  public static extern void aauv(global::NativeLayouts.asb* arg0, global::NativeLayouts.asc* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauw")]
  public static extern void aauw(global::NativeLayouts.ase* arg0, global::NativeLayouts.asf* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aaux")]
  public static extern void aaux(global::NativeLayouts.ash* arg0, global::NativeLayouts.asi* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauy")]
  public static extern void aauy(global::NativeLayouts.ask* arg0, global::NativeLayouts.asl* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aauz")]
  public static extern void aauz(global::NativeLayouts.asm* arg0, global::NativeLayouts.asn* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aava")]
  public static extern void aava(global::NativeLayouts.aso* arg0, global::NativeLayouts.asp* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aavb")]
  public static extern void aavb(global::NativeLayouts.asq* arg0, global::NativeLayouts.asr* arg1);

  /// <summary>
  /// aazl through aazt each take one Allocator type alone and return a 64-bit value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazl")]
  public static extern long aazl(global::NativeLayouts.Allocator56* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazm")]
  public static extern long aazm(global::NativeLayouts.Allocator144* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazn")]
  public static extern long aazn(global::NativeLayouts.Allocator40* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazp")]
  public static extern long aazp(global::NativeLayouts.Allocator200* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazq")]
  public static extern long aazq(global::NativeLayouts.Allocator232* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazr")]
  public static extern long aazr(global::NativeLayouts.Allocator216* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazs")]
  public static extern long aazs(global::NativeLayouts.Allocator136* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazt")]
  public static extern long aazt(global::NativeLayouts.Allocator472* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazu")]
  public static extern long aazu(global::NativeLayouts.ang* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazv")]
  public static extern long aazv(global::NativeLayouts.anj* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazw")]
  public static extern long aazw(global::NativeLayouts.anm* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazx")]
  public static extern long aazx(global::NativeLayouts.anp* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazy")]
  public static extern long aazy(global::NativeLayouts.ans* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aazz")]
  public static extern long aazz(global::NativeLayouts.anv* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abaa")]
  public static extern long abaa(global::NativeLayouts.anx* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abab")]
  public static extern long abab(global::NativeLayouts.aoa* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abac")]
  public static extern long abac(global::NativeLayouts.aod* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abad")]
  public static extern long abad(global::NativeLayouts.aog* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abae")]
  public static extern long abae(global::NativeLayouts.aoj* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abaf")]
  public static extern long abaf(global::NativeLayouts.aol* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abag")]
  public static extern long abag(global::NativeLayouts.aoo* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abah")]
  public static extern long abah(global::NativeLayouts.aor* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abai")]
  public static extern long abai(global::NativeLayouts.aou* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abaj")]
  public static extern long abaj(global::NativeLayouts.aox* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abak")]
  public static extern long abak(global::NativeLayouts.apa* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abal")]
  public static extern long abal(global::NativeLayouts.apd* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abam")]
  public static extern long abam(global::NativeLayouts.apg* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aban")]
  public static extern long aban(global::NativeLayouts.apj* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abao")]
  public static extern long abao(global::NativeLayouts.apm* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abap")]
  public static extern long abap(global::NativeLayouts.app* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abaq")]
  public static extern long abaq(global::NativeLayouts.aps* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abar")]
  public static extern long abar(global::NativeLayouts.apv* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abas")]
  public static extern long abas(global::NativeLayouts.apy* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abat")]
  public static extern long abat(global::NativeLayouts.aqb* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abau")]
  public static extern long abau(global::NativeLayouts.aqe* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abav")]
  public static extern long abav(global::NativeLayouts.aqh* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abaw")]
  public static extern long abaw(global::NativeLayouts.aqk* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abax")]
  public static extern long abax(global::NativeLayouts.aqn* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abay")]
  public static extern long abay(global::NativeLayouts.aqq* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abaz")]
  public static extern long abaz(global::NativeLayouts.aqt* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abba")]
  public static extern long abba(global::NativeLayouts.aqw* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abbb")]
  public static extern long abbb(global::NativeLayouts.aqz* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abbc")]
  public static extern long abbc(global::NativeLayouts.arc* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="abbd")]
  public static extern long abbd(global::NativeLayouts.arf* arg0);

  /// <summary>
  /// The uint argument is unsigned, so a negative int converted at a call site wraps to a large
  /// value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agbf")]
  public static extern void agbf(global::NativeLayouts.bqj* arg0, uint arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agbk")]
  public static extern void agbk(global::NativeLayouts.bqo* arg0, uint arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agbt")]
  public static extern void agbt(global::NativeLayouts.bqy* arg0, uint arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agbu")]
  public static extern void agbu(global::NativeLayouts.bqz* arg0, uint arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agcg")]
  public static extern void agcg(global::NativeLayouts.brl* arg0, uint arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agch")]
  public static extern void agch(global::NativeLayouts.brm* arg0, uint arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agci")]
  public static extern void agci(global::NativeLayouts.brn* arg0, uint arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agck")]
  public static extern void agck(global::NativeLayouts.brp* arg0, uint arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agfh")]
  public static extern void agfh(global::NativeLayouts.IfcMaterialLayerSet* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agfi")]
  public static extern void agfi(global::NativeLayouts.IfcMaterialLayer* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agfj")]
  public static extern void agfj(global::NativeLayouts.IfcMaterial* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agfw")]
  public static extern void agfw(global::NativeLayouts.IfcExtendedProperties* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aggi")]
  public static extern void aggi(global::NativeLayouts.LongBlock79* arg0);

  /// <summary>
  /// The returned pointer addresses native memory that the garbage collector neither tracks nor
  /// frees.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aggq")]
  public static extern global::NativeLayouts.NativeIteratorResult* aggq(global::NativeLayouts.Allocator32* arg0, long arg1, global::NativeLayouts.IfcEnumID* arg2);

  /// <summary>
  /// The returned pointer addresses native memory that the garbage collector neither tracks nor
  /// frees.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aggr")]
  public static extern global::NativeLayouts.NativeIteratorResultAlt* aggr(global::NativeLayouts.MapRef* arg0, long arg1, global::NativeLayouts.NativeLocaleRef* arg2);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aggt")]
  public static extern global::NativeLayouts.ave* aggt(global::NativeLayouts.ave* arg0, global::NativeLayouts.ave* arg1, global::NativeLayouts.ave* arg2, global::NativeLayouts.avd* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aggv")]
  public static extern void aggv(global::NativeLayouts.bsn* arg0, global::NativeLayouts.bso* arg1);

  /// <summary>
  /// aguj through agvt take an enum by value; its number must match the native member, as with the
  /// named setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aguj")]
  public static extern void aguj(long arg0, global::IfcExportSDK.MEP.IfcWasteTerminalTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aguk")]
  public static extern void aguk(long arg0, global::IfcExportSDK.MEP.IfcStackTerminalTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agul")]
  public static extern void agul(long arg0, global::IfcExportSDK.MEP.IfcSpaceHeaterTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agum")]
  public static extern void agum(long arg0, global::IfcExportSDK.MEP.IfcSanitaryTerminalTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agun")]
  public static extern void agun(long arg0, global::IfcExportSDK.MEP.IfcOutletTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aguo")]
  public static extern void aguo(long arg0, global::IfcExportSDK.MEP.IfcMedicalDeviceTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agup")]
  public static extern void agup(long arg0, global::IfcExportSDK.MEP.IfcLightFixtureTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aguw")]
  public static extern void aguw(long arg0, global::IfcExportSDK.MEP.IfcInterceptorTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agux")]
  public static extern void agux(long arg0, global::IfcExportSDK.MEP.IfcFilterTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aguy")]
  public static extern void aguy(long arg0, global::IfcExportSDK.MEP.IfcDuctSilencerTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="aguz")]
  public static extern void aguz(long arg0, global::IfcExportSDK.Structural.IfcFootingTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agva")]
  public static extern void agva(long arg0, global::IfcExportSDK.IfcGridTypeEnum arg1);

  /// <summary>
  /// agve through agvj share one shape, a handle and a double, so the compiler cannot tell a call
  /// to the wrong one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agve")]
  public static extern void agve(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agvf")]
  public static extern void agvf(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agvg")]
  public static extern void agvg(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agvh")]
  public static extern void agvh(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agvi")]
  public static extern void agvi(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agvj")]
  public static extern void agvj(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agvs")]
  public static extern void agvs(long arg0, global::IfcExportSDK.Structural.IfcPileTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agvt")]
  public static extern void agvt(long arg0, global::IfcExportSDK.Structural.IfcPlateTypeEnum arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agvw")]
  public static extern void agvw(global::IfcParser.IfcSelectType* arg0);

  /// <summary>
  /// Takes a double, while agwg returns one for the same kind of handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agwf")]
  public static extern void agwf(long arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agwg")]
  public static extern double agwg(long arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="agwh")]
  public static extern void agwh(long arg0, global::IfcExportSDK.Structural.IfcReinforcingBarTypeEnum arg1);

  /// <summary>
  /// This and the ulong overload share the udq export. The ulong form serves callers that hold the
  /// address as an integer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="udq")]
  public static extern void udq(global::NativeLayouts.LongBlock80* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="udq")]
  public static extern void udq(ulong arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="uof")]
  public static extern void uof(ulong arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="vpz")]
  public static extern void vpz(ulong arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wgy")]
  public static extern void wgy(ulong arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="whb")]
  public static extern void whb(ulong arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="whw")]
  public static extern void whw(ulong arg0);

  /// <summary>
  /// Same arguments as CopyLocaleRefsUninitialized, with no return value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wow")]
  public static extern void wow(global::NativeLayouts.NativeLocaleRef* arg0, global::NativeLayouts.NativeLocaleRef* arg1, global::NativeLayouts.NativeLocaleRef* arg2, global::NativeLayouts.ElementIterator* arg3);

  /// <summary>
  /// Same arguments as wvl, but wvl returns a uint* and this returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wqq")]
  public static extern void wqq(uint* arg0, uint* arg1, uint* arg2, global::NativeLayouts.UintAllocator* arg3);

  /// <summary>
  /// This and the ulong overload share the wsp export. Either form must carry the same address
  /// value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wsp")]
  public static extern void wsp(global::NativeLayouts.LongBlock82* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wsp")]
  public static extern void wsp(ulong arg0);

  /// <summary>
  /// This and the ulong overload share the wsx export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wsx")]
  public static extern void wsx(global::NativeLayouts.LongBlock86* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wsx")]
  public static extern void wsx(ulong arg0);

  /// <summary>
  /// Both arguments have the same pointer type, so swapping them compiles without complaint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wus")]
  public static extern void wus(global::IfcExportSDK.IfcProduct* arg0, global::IfcExportSDK.IfcProduct* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wux")]
  public static extern void wux(global::IfcExportSDK.IfcProduct* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wvl")]
  public static extern uint* wvl(uint* arg0, uint* arg1, uint* arg2, global::NativeLayouts.UintAllocator* arg3);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="wwk")]
  public static extern void wwk(global::IfcExportSDK.IfcRoot* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xfp")]
  public static extern void xfp(global::IfcExportSDK.Profile.IfcParameterizedProfileDef* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xke")]
  public static extern void xke(global::IfcExportSDK.IfcProductRepresentation* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xkn")]
  public static extern void xkn(global::NativeLayouts.IfcCartesianTransformationOperator* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xky")]
  public static extern void xky(global::IfcExportSDK.IfcPropertyBoundedValue* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xlf")]
  public static extern void xlf(global::IfcExportSDK.IfcProperty* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xlo")]
  public static extern void xlo(global::IfcExportSDK.IfcPropertySingleValue* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xlr")]
  public static extern void xlr(global::IfcExportSDK.IfcPropertyTableValue* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xlu")]
  public static extern void xlu(global::IfcExportSDK.IfcPropertySet* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xmf")]
  public static extern void xmf(global::IfcExportSDK.IfcPhysicalSimpleQuantity* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xod")]
  public static extern void xod(global::IfcExportSDK.IfcRevolvedAreaSolid* arg0);

  /// <summary>
  /// Takes two different block types; the second is the one CopyBlock80Uninitialized and
  /// DestroyRange use.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xuo")]
  public static extern void xuo(global::NativeLayouts.LongBlock98* arg0, global::NativeLayouts.LongBlock80* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xzb")]
  public static extern void xzb(global::NativeLayouts.LongBlock90* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xze")]
  public static extern void xze(global::NativeLayouts.LongBlock93* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xzh")]
  public static extern void xzh(global::NativeLayouts.LongBlock94* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xzj")]
  public static extern void xzj(global::NativeLayouts.LongBlock91* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xzm")]
  public static extern void xzm(global::NativeLayouts.LongBlock96* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xzp")]
  public static extern void xzp(global::NativeLayouts.LongBlock89* arg0);

  /// <summary>
  /// This and the ulong overload share the xzv export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xzv")]
  public static extern void xzv(global::NativeLayouts.LongBlock98* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xzv")]
  public static extern void xzv(ulong arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="xzy")]
  public static extern void xzy(global::NativeLayouts.ProfileHolderB* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="yxb")]
  public static extern void yxb(global::NativeLayouts.ShapeBaseA* arg0, global::NativeLayouts.Allocator32* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="yxd")]
  public static extern void yxd(global::NativeLayouts.ShapeBaseC* arg0, global::NativeLayouts.MapRef* arg1);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="zrr")]
  public static extern void zrr(global::NativeLayouts.LongBlock88* arg0);

  /// <summary>
  /// This and the ulong overload share the zyc export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="zyc")]
  public static extern void zyc(global::NativeLayouts.LongBlock87* arg0);

  [global::System.Runtime.InteropServices.DllImport("IfcExportSDK", EntryPoint="zyc")]
  public static extern void zyc(ulong arg0);

}
