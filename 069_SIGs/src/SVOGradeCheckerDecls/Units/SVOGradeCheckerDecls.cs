/*
 * Declares the names, file names and version data for a work-order plugin, with one static
 * delegate slot per plugin function, two shared handles and an error string. Each *FuncName string
 * is paired with the delegate field of the matching type. The static constructor sets every slot
 * to null, the handles to IntPtr.Zero and the error text to empty, then initialises the runtime,
 * declaration and native-API units. ValidSCS900V2 is the only logic: it classifies a
 * machine-version enum value.
 */
namespace SVOGradeCheckerDecls.Units {
    public sealed class SVOGradeCheckerDecls {
        /// <summary>
        /// Eleven display strings: "?.?" sits at index 0 for an unknown version, and the rest run
        /// from "1.10" to "2.5".
        /// </summary>
        public static string[] SCS900VersionStrings;
        /// <summary>
        /// These two mark the ends of the enum range counted as real versions.
        /// </summary>
        public const TSCS900Version kFirstRealSCS900Version = TSCS900Version.scsVersion1_10;
        public const TSCS900Version kLastRealSCS900Version = TSCS900Version.scsVersion2_50;
        /// <summary>
        /// Bare file names with no directory part.
        /// </summary>
        public const string kSCS900WorkOrdersDLL = "SCS900WorkOrders.dll";
        public const string kSVOSCS900WorkOrderSignature = "SVO_SCS900_WorkOrder";
        public const string kSCS900GradeCheckerFileName = "SCS900WorkOrders.xml";
        public const string rkUseCardNameForSCS900SiteName = "UseCardNameForSCS900SiteName";
        public const string kSCS900WorkOrderINIFileName = "WorkOrder.ini";
        public const string kSCS900WorkOrderInstructionsFileName = "Instructions.txt";
        public const byte kSVOSCS900WorkOrderVersion1 = 100;
        /// <summary>
        /// Entry-point names, each paired with the delegate field of the matching T…Func type
        /// below. Some values differ from their constant's name, such as "SetOnDataChangedCallBack"
        /// and "HandleMessageFunc", so rely on the string value.
        /// </summary>
        public const string TSignatureFuncName = "Signature";
        public const string TVersionFuncName = "Version";
        public const string TInitialiseFuncName = "Initialise";
        public const string TFinaliseFuncName = "Finalise";
        public const string TEditWorkOrderFuncName = "EditWorkOrder";
        public const string TExportWorkOrderFuncName = "ExportWorkOrder";
        public const string TImportWorkOrderFuncName = "ImportWorkOrder";
        public const string TAddWorkOrderFuncName = "AddWorkOrder";
        public const string TCopyWorkOrderFuncName = "CopyWorkOrder";
        public const string TDeleteWorkOrderFuncName = "DeleteWorkOrder";
        public const string TWorkOrderInstructionsFuncName = "WorkOrderInstructions";
        public const string TGetUnsavedChangesFuncName = "GetUnsavedChanges";
        public const string TNumWorkOrdersFuncName = "NumWorkOrders";
        public const string TWorkOrderNameFuncName = "WorkOrderName";
        public const string TWorkOrderHandleFuncName = "WorkOrderHandle";
        public const string TChangeWorkOrderNameFuncName = "ChangeWorkOrderName";
        public const string TLoadWorkOrdersFuncName = "LoadWorkOrders";
        public const string TSaveWorkOrdersFuncName = "SaveWorkOrders";
        public const string TGetLastWorkOrderErrorFuncName = "GetLastWorkOrderError";
        public const string TSetHomeContainerFuncName = "SetHomeContainer";
        public const string TSetPluginBoundsFuncName = "SetPluginBounds";
        public const string TSetWorkOrderProjectLocationFuncName = "SetWorkOrderProjectLocation";
        public const string TSetDataChangedCallBackFuncName = "SetOnDataChangedCallBack";
        public const string TSetWorkOrderEditedCallBackFuncName = "SetOnWorkOrderEditedCallBack";
        public const string TSetEnvironmentFuncName = "SetEnvironment";
        public const string TGetLastErrorFuncName = "GetLastError";
        public const string TGetFunctionalitySupportFlagsFuncName = "GetFunctionalitySupportFlags";
        public const string THandleMessageFuncName = "HandleMessageFunc";
        public const string TGetCurrentEditHandleFuncName = "GetCurrentEditHandleFunc";
        public const string TGenericCommandFuncName = "GenericCommandFunc";
        public const byte Plugin_RegainControlFocus = 1;
        /// <summary>
        /// Every slot is set to null in the static constructor, and invoking an unassigned slot
        /// throws NullReferenceException, so test each for null before calling it.
        /// </summary>
        public static TSignatureFunc SignatureFunc;
        public static TVersionFunc VersionFunc;
        public static TInitialiseFunc InitialiseFunc;
        public static TFinaliseFunc FinaliseFunc;
        public static TEditWorkOrderFunc EditWorkOrderFunc;
        public static TExportWorkOrderFunc ExportWorkOrderFunc;
        public static TImportWorkOrderFunc ImportWorkOrderFunc;
        public static TAddWorkOrderFunc AddWorkOrderFunc;
        public static TCopyWorkOrderFunc CopyWorkOrderFunc;
        public static TDeleteWorkOrderFunc DeleteWorkOrderFunc;
        public static TWorkOrderInstructionsFunc WorkOrderInstructionsFunc;
        public static TGetUnsavedChangesFunc GetUnsavedChangesFunc;
        public static TNumWorkOrdersFunc NumWorkOrdersFunc;
        public static TWorkOrderNameFunc WorkOrderNameFunc;
        public static TWorkOrderHandleFunc WorkOrderHandleFunc;
        public static TChangeWorkOrderNameFunc ChangeWorkOrderNameFunc;
        public static TLoadWorkOrdersFunc LoadWorkOrdersFunc;
        public static TSaveWorkOrdersFunc SaveWorkOrdersFunc;
        public static TGetLastWorkOrderErrorFunc GetLastWorkOrderErrorFunc;
        public static TSetHomeContainerFunc SetHomeContainerFunc;
        public static TSetPluginBoundsFunc SetPluginBoundsFunc;
        public static TSetWorkOrderProjectLocationFunc SetWorkOrderProjectLocationFunc;
        public static TSetDataChangedCallBackFunc SetDataChangedCallBackFunc;
        public static TSetWorkOrderEditedCallBackFunc SetWorkOrderEditedCallBackFunc;
        public static TSetEnvironmentFunc SetEnvironmentFunc;
        public static TGetLastErrorFunc GetLastErrorFunc;
        public static TGetFunctionalitySupportFlagsFunc GetFunctionalitySupportFlagsFunc;
        public static THandleMessageFunc HandleMessageFunc;
        public static TGetCurrentEditHandleFunc GetCurrentEditHandleFunc;
        public static TGenericCommandFunc GenericCommandFunc;
        /// <summary>
        /// Both handles start at IntPtr.Zero until assigned.
        /// </summary>
        public static nint SavedApplicationInstanceHandle;
        /// <summary>
        /// Starts as an empty string, not null, so it can be read or concatenated before any error
        /// is recorded.
        /// </summary>
        public static string LastSCS900WorkOrderError;
        public static nint WorkOrderUIParent;
        public const string kName = "Name";
        public const string kInstructions = "Instructions";
        public const string kWorkOrders = "WorkOrders";
        public const string kWorkOrder = "WorkOrder";
        /// <summary>
        /// Resets all slots and shared values before the runtime, declaration and native-API units
        /// initialise, so those units see null delegates and zero handles if they read them.
        /// </summary>
        static SVOGradeCheckerDecls() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SVOGradeCheckerDecls).TypeHandle);
            SCS900VersionStrings = new string[]{"?.?", "1.10", "1.11", "1.20", "1.30", "2.0", "2.1", "2.2", "2.3", "2.4", "2.5"};
            SignatureFunc = null;
            VersionFunc = null;
            InitialiseFunc = null;
            FinaliseFunc = null;
            EditWorkOrderFunc = null;
            ExportWorkOrderFunc = null;
            ImportWorkOrderFunc = null;
            AddWorkOrderFunc = null;
            CopyWorkOrderFunc = null;
            DeleteWorkOrderFunc = null;
            WorkOrderInstructionsFunc = null;
            GetUnsavedChangesFunc = null;
            NumWorkOrdersFunc = null;
            WorkOrderNameFunc = null;
            WorkOrderHandleFunc = null;
            ChangeWorkOrderNameFunc = null;
            LoadWorkOrdersFunc = null;
            SaveWorkOrdersFunc = null;
            GetLastWorkOrderErrorFunc = null;
            SetHomeContainerFunc = null;
            SetPluginBoundsFunc = null;
            SetWorkOrderProjectLocationFunc = null;
            SetDataChangedCallBackFunc = null;
            SetWorkOrderEditedCallBackFunc = null;
            SetEnvironmentFunc = null;
            GetLastErrorFunc = null;
            GetFunctionalitySupportFlagsFunc = null;
            HandleMessageFunc = null;
            GetCurrentEditHandleFunc = null;
            GenericCommandFunc = null;
            SavedApplicationInstanceHandle = System.IntPtr.Zero;
            LastSCS900WorkOrderError = "";
            WorkOrderUIParent = System.IntPtr.Zero;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
            InitialiseGradeCheckerDecls();
        }
        /// <summary>
        /// Returns true only for the six 2.x members, 2_00 through 2_50. Every other value returns
        /// false, including scsVersion1_10 and any integer cast to the enum that matches no listed
        /// member.
        /// </summary>
        public static bool ValidSCS900V2(TSCS900Version MachineVersion) {
            int isValid;
            // The members are listed one by one rather than as a range, so a new 2.x member
            // returns false until it is added here.
            if (MachineVersion != TSCS900Version.scsVersion2_00 && MachineVersion != TSCS900Version.scsVersion2_10 && MachineVersion != TSCS900Version.scsVersion2_20 && MachineVersion != TSCS900Version.scsVersion2_30 && MachineVersion != TSCS900Version.scsVersion2_40 && MachineVersion != TSCS900Version.scsVersion2_50) {
                isValid = 0;
            } else {
                isValid = 1;
            }
            bool result = isValid != 0;
            return result;
        }
        /// <summary>
        /// Empty hook, run last by the static constructor.
        /// </summary>
        public static void InitialiseGradeCheckerDecls() {
        }
    }
}
