/*
 * Holds a pointer to a native baseline processor, releases it on disposal, and turns processor
 * status and message enum values into strings. The pointer starts null, and Dispose and Destroy
 * both release it through ReleaseProcessor. That method passes a non-null pointer to the
 * overridable DeleteProcessor and then nulls the field, so any later release call does nothing.
 * Status values map directly to display text, while message types map to identifier strings, and a
 * ResourceManager for the string table is built on first request. TextMessages returns an empty
 * list for any week and time of week.
 */
namespace Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Implements IDisposable so callers can release the native processor deterministically instead
    /// of waiting for garbage collection.
    /// </summary>
    public class GNSSProcessorWrapper : ProcessorWrapper, IDisposable
    {
        /// <summary>
        /// Null means no processor is held; a non-null pointer is handed to DeleteProcessor once
        /// and then cleared.
        /// </summary>
        private unsafe nsBaselineProcessor.aBaselineProcessor* m_Processor = null;
        /// <summary>
        /// Stays null until get_ResourceManager first runs, then is reused for the object's
        /// lifetime.
        /// </summary>
        private ResourceManager m_ResMan;

        /// <summary>
        /// Leaves m_Processor null, so GetProcessor returns null and ReleaseProcessor does nothing
        /// right after construction.
        /// </summary>
        public unsafe GNSSProcessorWrapper()
        {
        }

        /// <summary>
        /// Has the same effect as Dispose; after either has run, the field is null and a second
        /// call does nothing.
        /// </summary>
        private void Destroy()
        {
            this.ReleaseProcessor();
        }

        private unsafe void ReleaseProcessor()
        {
            // Reads the field into a local once, so the null check and the delete call see the
            // same pointer value.
            nsBaselineProcessor.aBaselineProcessor* pProcessor = this.m_Processor;
            if (pProcessor != null)
            {
                // Deletes before clearing the field; clearing it afterwards stops a repeated
                // release from passing the same pointer to DeleteProcessor twice.
                this.DeleteProcessor(pProcessor);
                this.m_Processor = null;
            }
        }

        /// <summary>
        /// Virtual so a derived class can supply the pointer another way; the base version returns
        /// the field as is, which may be null.
        /// </summary>
        protected virtual unsafe nsBaselineProcessor.aBaselineProcessor* GetProcessor()
        {
            return this.m_Processor;
        }

        /// <summary>
        /// This class's override frees nothing itself; the release path still calls it with the
        /// held pointer, and a derived class can override it to do the actual deletion.
        /// </summary>
        protected override unsafe void DeleteProcessor(nsBaselineProcessor.aBaselineProcessor* proc)
        {
        }

        /// <summary>
        /// The base version returns null for any processor, so callers must treat null as "no
        /// extended interface available".
        /// </summary>
        protected virtual unsafe nsBaselineProcessor.aBaselineProcessorExt* QueryProcessorExt(nsBaselineProcessor.aBaselineProcessor* proc)
        {
            return null;
        }

        /// <summary>
        /// Each listed status maps to a fixed string; for example
        /// InternalProcessorStatus.MissingRover returns "Missing Rover". A value outside the listed
        /// cases, such as an integer cast to the enum, does not fall back to a default string.
        /// </summary>
        public string GetErrorString(InternalProcessorStatus processorStatus)
        {
            switch (processorStatus)
            {
                case InternalProcessorStatus.StatusInvalid:
                    return "Status Invalid";

                case InternalProcessorStatus.Ok:
                    return "OK";

                case InternalProcessorStatus.Aborted:
                    return "Aborted";

                case InternalProcessorStatus.BadParameters:
                    return "Bad Parameters";

                case InternalProcessorStatus.MissingRef:
                    return "Missing Ref";

                case InternalProcessorStatus.MissingRover:
                    return "Missing Rover";

                case InternalProcessorStatus.Missing_Eph:
                    return "Missing Eph";

                case InternalProcessorStatus.BadRef:
                    return "Bad Ref";

                case InternalProcessorStatus.BadRover:
                    return "Bad Rover";

                case InternalProcessorStatus.BadEph:
                    return "BaselineProcessorStatusType_BadEph";

                case InternalProcessorStatus.NoCommonData:
                    return "No CommonData";

                case InternalProcessorStatus.NoEphemeris:
                    return "No Ephemeris";

                case InternalProcessorStatus.NoMemory:
                    return "No Memory";

                case InternalProcessorStatus.SHException:
                    return "SH Exception";

                case InternalProcessorStatus.NoIonoModel:
                    return "No IonoModel";
            }
            // Reached only when no case matched, so callers get an exception instead of a null or
            // empty string.
            throw new InvalidOperationException("unknown processor status type");
        }

        /// <summary>
        /// Maps each message type to an identifier built as "BaselineProcessorMessageType_" plus a
        /// suffix; for example eBP_HighPDOP gives "BaselineProcessorMessageType_HighPDOP", and
        /// eBBp_SV_PhaseOutlier gives "BaselineProcessorMessageType_Sv_PhaseOutlier".
        /// </summary>
        private string MapMessageType2ResxID(nsBaselineProcessor.eBaselineProcessorMessageType type)
        {
            switch (type)
            {
                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_UndefinedMessageType:
                    return "BaselineProcessorMessageType_Undefined";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_InsufficientAvailableSVs:
                    return "BaselineProcessorMessageType_InsufficientAvailableSVs";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_InsufficientEnabledSVs:
                    return "BaselineProcessorMessageType_InsufficientEnabledSVs";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_InsufficientEphemeris:
                    return "BaselineProcessorMessageType_InsufficientEphemeris";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_InsufficientVisibleSVs:
                    return "BaselineProcessorMessageType_InsufficientVisibleSVs";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_InsufficientCode:
                    return "BaselineProcessorMessageType_InsufficientCode";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_InsufficientPhase:
                    return "BaselineProcessorMessageType_InsufficientPhase";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_SuspectInitialPosition:
                    return "BaselineProcessorMessageType_SuspectInitialPosition";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_HighRMSWarning:
                    return "BaselineProcessorMessageType_HighRMSWarning";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_HighRMS:
                    return "BaselineProcessorMessageType_HighRMS";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_HighPDOP:
                    return "BaselineProcessorMessageType_HighPDOP";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_NoFilterUpdate:
                    return "BaselineProcessorMessageType_NoFilterUpdate";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_FilterReset:
                    return "BaselineProcessorMessageType_FilterReset";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_Sv_Disabled:
                    return "BaselineProcessorMessageType_Sv_Disabled";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_Sv_BelowSNRMask:
                    return "BaselineProcessorMessageType_Sv_BelowSNRMask";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_Sv_MissingBroadcastEph:
                    return "BaselineProcessorMessageType_Sv_MissingBroadcastEph";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_Sv_MissingPreciseEph:
                    return "BaselineProcessorMessageType_Sv_MissingPreciseEph";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_Sv_BelowElevMask:
                    return "BaselineProcessorMessageType_Sv_BelowElevMask";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_Sv_CodeOutlier:
                    return "BaselineProcessorMessageType_Sv_CodeOutlier";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBBp_SV_PhaseOutlier:
                    return "BaselineProcessorMessageType_Sv_PhaseOutlier";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_PreciseEphemerisSelected:
                    return "BaselineProcessorMessageType_PreciseEphemerisSelected";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_BroadcastEphemerisSelected:
                    return "BaselineProcessorMessageType_BroadcastEphemerisSelected";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_BaseTropoScaleFactorEstimated:
                    return "BaselineProcessorMessageType_BaseTropoScaleFactorEstimated";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_RoverTropoScaleFactorEstimated:
                    return "BaselineProcessorMessageType_RoverTropoScaleFactorEstimated";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_ForcedL1Only:
                    return "BaselineProcessorMessageType_ForcedL1Only";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_ForcedFloat:
                    return "BaselineProcessorMessageType_ForcedFloat";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_MixedEphemerisSelected:
                    return "BaselineProcessorMessageType_MixedEphemerisSelected";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_MissingPhaseCenterTableFile:
                    return "BaselineProcessorMessageType_MissingPhaseCenterTableFile";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_MissingNGSPhaseCenterTableFile:
                    return "BaselineProcessorMessageType_MissingNGSPhaseCenterTableFile";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_MissingAntennaDefinitionFile:
                    return "BaselineProcessorMessageType_MissingAntennaDefinitionFile";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_NoAntennaPhaseCenterCorrectionsApplied:
                    return "BaselineProcessorMessageType_NoAntennaPhaseCenterCorrectionsApplied";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_SatelliteWasUsedForProcessing:
                    return "BaselineProcessorMessageType_SatelliteWasUsedForProcessing";

                case nsBaselineProcessor.eBaselineProcessorMessageType.eBP_NoL1OnlyFinalRunAvailable:
                    return "BaselineProcessorMessageType_NoL1OnlyFinalRunAvailable";
            }
            // Any message type value without a matching case ends here.
            throw new InvalidOperationException("unknown messge type");
        }

        /// <summary>
        /// Creates the manager on the first call and caches it in m_ResMan, so later calls return
        /// the same instance.
        /// </summary>
        private ResourceManager get_ResourceManager()
        {
            if (this.m_ResMan == null)
            {
                // Looks up the base name "ProcessorWrapper.StringTable" in the assembly that
                // contains this code, not in the caller's assembly.
                this.m_ResMan = new ResourceManager("ProcessorWrapper.StringTable", Assembly.GetExecutingAssembly());
            }
            return this.m_ResMan;
        }

        /// <summary>
        /// Runs the release path with disposing set to true, then suppresses finalization because
        /// the native pointer has already been released.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag does not change the outcome: the native processor is released whether
        /// the call comes from Dispose or from elsewhere with false. MarshalAs U1 marshals the flag
        /// as a single byte.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // ReleaseProcessor nulls the field, so repeated Dispose calls do nothing after the
            // first one.
            this.ReleaseProcessor();
        }

        /// <summary>
        /// Builds a new empty ArrayList on every call whatever week number and time of week are
        /// passed, so a caller that adds to the returned list does not affect later results.
        /// </summary>
        public IList TextMessages(int weekNumber, double timeOfWeek)
        {
            return new ArrayList();
        }
    }
}
